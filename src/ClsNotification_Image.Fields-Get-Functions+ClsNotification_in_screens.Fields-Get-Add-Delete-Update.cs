/*
 * Maps rows of two SQL Server tables onto record objects whose properties track which columns
 * changed. Notification_Image rows are read here; notification_in_screens rows can be read,
 * stepped through in column order, inserted, updated and deleted, either at once on the shared
 * sqlEngine or as statements queued into caller-owned lists. Readers turn DBNull into 0 for key
 * columns and null for the rest, then clear the change flags. Writes put only flagged columns into
 * the SQL text, then sync oldData, clear the flags and pass the same statement to replication when
 * both replicationActive flags are true. Most methods report failure as a false return.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using GenericDBEngine;

public static partial class ClsFenmevik
{ 
	#region Table class  ClsNotification_Image

    #region ClsNotification_Image class definition

    public partial class ClsNotification_Image
    {
        public static partial class Functions
        {
            /// <summary>
            /// Loads every Notification_Image row into a list of new record objects, one per row,
            /// in the order the reader yields them. A table with no rows gives true and an empty
            /// list. The list is created before the try, so after a failure the caller gets false
            /// together with whatever rows were read before the error.
            /// </summary>
            public static bool GetAll(out ArrayList Notification_ImageRecords)
            {
                Notification_ImageRecords = new ArrayList();
                string		sqlStatement;
                SqlDataReader	drResult;
                ClsNotification_Image nClsNotification_Image;


                // No WHERE and no ORDER BY, so every row is read and row order is whatever the
                // server returns.
                sqlStatement= "SELECT * FROM [Notification_Image]";


                try
                {
                    // A false result from ReadData is turned into an exception so it takes the
                    // same catch path as a driver error.
                    if(!sqlEngine.ReadData(sqlStatement,out drResult))  throw new Exception("Error in Get function");

                    while (drResult.Read())
                    {
                        // A new object per row is needed because the list stores references;
                        // reusing one instance would make every entry the same record.
                        nClsNotification_Image = new ClsNotification_Image();
                        // The DBNull check comes first because DBNull converts to an empty string,
                        // and Convert.ToInt64 on an empty string throws FormatException; a NULL
                        // key becomes 0 instead.
                        if(!Convert.IsDBNull(drResult["not_img_id"]))
                        {
                            nClsNotification_Image.not_img_id=Convert.ToInt64(drResult["not_img_id"].ToString());
                        }
                        else
                            nClsNotification_Image.not_img_id=0;
                        // After this copy oldData equals the loaded value, which is what the
                        // setters compare against, so assigning the same value again later leaves
                        // the changed flag clear.
                        nClsNotification_Image.oldData.not_img_id= nClsNotification_Image.not_img_id;

                        if(!Convert.IsDBNull(drResult["not_img_notid"]))
                        {
                            nClsNotification_Image.not_img_notid=Convert.ToInt64(drResult["not_img_notid"].ToString());
                        }
                        else
                            nClsNotification_Image.not_img_notid=null;
                        nClsNotification_Image.oldData.not_img_notid= nClsNotification_Image.not_img_notid;

                        if(!Convert.IsDBNull(drResult["not_img_path"]))
                        {
                            nClsNotification_Image.not_img_path=Convert.ToString(drResult["not_img_path"].ToString());
                        }
                        else
                            nClsNotification_Image.not_img_path=null;
                        nClsNotification_Image.oldData.not_img_path= nClsNotification_Image.not_img_path;

                        if(!Convert.IsDBNull(drResult["not_img_uploaded"]))
                        {
                            // The column is parsed from its string form into a byte; a stored
                            // value outside 0 to 255 throws OverflowException, which ends the
                            // whole load in the catch.
                            nClsNotification_Image.not_img_uploaded=Convert.ToByte(drResult["not_img_uploaded"].ToString());
                        }
                        else
                            nClsNotification_Image.not_img_uploaded=null;
                        nClsNotification_Image.oldData.not_img_uploaded= nClsNotification_Image.not_img_uploaded;

                        if(!Convert.IsDBNull(drResult["not_img_status"]))
                        {
                            nClsNotification_Image.not_img_status=Convert.ToByte(drResult["not_img_status"].ToString());
                        }
                        else
                            nClsNotification_Image.not_img_status=null;
                        nClsNotification_Image.oldData.not_img_status= nClsNotification_Image.not_img_status;

                        // The property assignments above raised the changed flags; clearing them
                        // makes a freshly loaded record report no pending edits.
                        nClsNotification_Image.ResetChangesFlags();

                        Notification_ImageRecords.Add(nClsNotification_Image);
                    }
                    drResult.Close();

                    if (Notification_ImageRecords.Count == 0)
                        nClsNotification_Image=null;

                    // Reached after the reader is exhausted, so zero rows still counts as success.
                    return true;
                }
                catch(Exception err)
                {
                    // Error handling used throughout: a message box when debugMode is on, a
                    // rethrow when debugExceptionsMode is on; with both off the error is swallowed
                    // and only the false return signals it.
                    if(debugMode)
                        MessageBox.Show(err.Message);
                    if(debugExceptionsMode) 
                        throw err;
                }
                return false;
            }

        }

        /// <summary>
        /// All change flags start false, so nothing is marked for writing until a property is
        /// assigned.
        /// </summary>
        public ClsNotification_Image() 
        {

        }

        /// <summary>
        /// The assignment runs the not_img_id setter, which always raises not_img_id_changed.
        /// </summary>
        public ClsNotification_Image(long not_img_id) 
        {
            this.not_img_id =not_img_id;
        }

        /// <summary>
        /// Reads at most one row from a reader the caller opened and still owns; the reader is
        /// advanced but not closed here. Outcomes: a row found gives true and a filled record, no
        /// row gives true and null, and an error gives false and null.
        /// </summary>
        public bool GetRecord (SqlDataReader dr, out ClsNotification_Image Notification_Image)
        {
            Notification_Image=new ClsNotification_Image();

            try
            {
                // Only the next unread row is consumed; any later rows stay in the reader.
                if(dr.Read())
                {

                    if(!Convert.IsDBNull(dr["not_img_id"]))
                    {
                        // Key fallback on DBNull is 0, while the other columns fall back to null.
                        Notification_Image.not_img_id=Convert.ToInt64(dr["not_img_id"].ToString());
                    }
                    else
                        Notification_Image.not_img_id=0;
                    Notification_Image.oldData.not_img_id= Notification_Image.not_img_id;


                    if(!Convert.IsDBNull(dr["not_img_notid"]))
                    {
                        Notification_Image.not_img_notid=Convert.ToInt64(dr["not_img_notid"].ToString());
                    }
                    else
                        Notification_Image.not_img_notid=null;
                    Notification_Image.oldData.not_img_notid= Notification_Image.not_img_notid;


                    if(!Convert.IsDBNull(dr["not_img_path"]))
                    {
                        Notification_Image.not_img_path=Convert.ToString(dr["not_img_path"].ToString());
                    }
                    else
                        Notification_Image.not_img_path=null;
                    Notification_Image.oldData.not_img_path= Notification_Image.not_img_path;


                    if(!Convert.IsDBNull(dr["not_img_uploaded"]))
                    {
                        Notification_Image.not_img_uploaded=Convert.ToByte(dr["not_img_uploaded"].ToString());
                    }
                    else
                        Notification_Image.not_img_uploaded=null;
                    Notification_Image.oldData.not_img_uploaded= Notification_Image.not_img_uploaded;


                    if(!Convert.IsDBNull(dr["not_img_status"]))
                    {
                        Notification_Image.not_img_status=Convert.ToByte(dr["not_img_status"].ToString());
                    }
                    else
                        Notification_Image.not_img_status=null;
                    Notification_Image.oldData.not_img_status= Notification_Image.not_img_status;


                    // Clears the flags raised by the assignments above so the record starts with
                    // no pending edits.
                    Notification_Image.ResetChangesFlags();

                }
                else
                    Notification_Image=null;
                return true;
            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            // Reached only when the exception was swallowed; the partly filled object is replaced
            // by null so a caller never sees half-loaded data.
            Notification_Image=null;
            return false;
        }
        /// <summary>
        /// Fetches the first row matching a predicate supplied by the caller. The condition is
        /// appended verbatim after WHERE, so it must be valid T-SQL text and may end with an ORDER
        /// BY to choose which row comes first.
        /// </summary>
        public bool GetRecord (string condition, out ClsNotification_Image Notification_Image)
        {
            string sqlStatement;

            sqlStatement= "SELECT * FROM [Notification_Image]";

            sqlStatement+= " WHERE " + condition;

            try
            {
                // Opens its own SqlEngine from connectionString instead of using the shared
                // sqlEngine that GetAll uses.
                SqlEngine		sqlEn	= new SqlEngine(connectionString);
                SqlDataReader	drResult;

                if(!sqlEn.ReadData(sqlStatement,out drResult))  throw new Exception("Error in Get function");

                // A false return from the reader-based overload is turned into an exception, so
                // this method also returns false with null in that case.
                if(!GetRecord(drResult, out Notification_Image))  throw new Exception("Error in Get function");
                // Closing happens here because the reader-based overload leaves the reader open.
                drResult.Close();

                return true;
            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            Notification_Image=null;
            return false;
        }

        #region Columns Definitions  

        /// <summary>
        /// Backing fields for the column properties; the setters write these together with oldData
        /// and the changed flags.
        /// </summary>
        long df_not_img_id;


        long? df_not_img_notid;


        string df_not_img_path;


        byte? df_not_img_uploaded;


        byte? df_not_img_status;

        #endregion



        /// <summary>
        /// Unlike the other columns, this setter raises its flag on every assignment, even when the
        /// value is unchanged.
        /// </summary>
        public long not_img_id
        {
            get
            {
                return df_not_img_id;
            }
            set
            {
                df_not_img_id = value;
                oldData.not_img_id=value;
                not_img_id_changed = true;
            }
        }
        /// <summary>
        /// The setter compares against oldData rather than the backing field; an equal value
        /// changes nothing, including the field. Example: with oldData at 5, assigning 5 leaves the
        /// flag false, while assigning 6 stores 6 in both places and raises the flag. Lifted
        /// nullable comparison means null against a number counts as a change. Because oldData is
        /// updated with every accepted value, it holds the latest assignment, not the value first
        /// loaded.
        /// </summary>
        public long? not_img_notid
        {
            get
            {
                return df_not_img_notid;
            }
            set
            {
                if(oldData.not_img_notid!=value)
                {
                    df_not_img_notid = value;
                    oldData.not_img_notid=value;
                    not_img_notid_changed = true;
                }
            }
        }
        /// <summary>
        /// String != compares contents, so assigning an equal string built elsewhere does not raise
        /// the flag.
        /// </summary>
        public string not_img_path
        {
            get
            {
                return df_not_img_path;
            }
            set
            {
                if(oldData.not_img_path!=value)
                {
                    df_not_img_path = value;
                    oldData.not_img_path=value;
                    not_img_path_changed = true;
                }
            }
        }
        /// <summary>
        /// Same compare-then-store rule as not_img_notid, on a nullable byte.
        /// </summary>
        public byte? not_img_uploaded
        {
            get
            {
                return df_not_img_uploaded;
            }
            set
            {
                if(oldData.not_img_uploaded!=value)
                {
                    df_not_img_uploaded = value;
                    oldData.not_img_uploaded=value;
                    not_img_uploaded_changed = true;
                }
            }
        }
        /// <summary>
        /// Same compare-then-store rule, on a nullable byte.
        /// </summary>
        public byte? not_img_status
        {
            get
            {
                return df_not_img_status;
            }
            set
            {
                if(oldData.not_img_status!=value)
                {
                    df_not_img_status = value;
                    oldData.not_img_status=value;
                    not_img_status_changed = true;
                }
            }
        }
        /// <summary>
        /// Per-column flags set by the setters and cleared by ResetChangesFlags; they mark columns
        /// assigned since the last load or reset.
        /// </summary>
        public bool not_img_id_changed = false;
        public bool not_img_notid_changed = false;
        public bool not_img_path_changed = false;
        public bool not_img_uploaded_changed = false;
        public bool not_img_status_changed = false;
    	/// <summary>
    	/// Clears all five flags at once; the readers call it after filling a record so loaded
    	/// values are not treated as edits.
    	/// </summary>
    	public void ResetChangesFlags()
		{
			not_img_id_changed = false;
			not_img_notid_changed = false;
			not_img_path_changed = false;
			not_img_uploaded_changed = false;
			not_img_status_changed = false;
		}
        /// <summary>
        /// Per-instance copy of the last value accepted for each column, used by the setters to
        /// detect real changes.
        /// </summary>
        private OldData oldData = new OldData();

    }

    #endregion

	#endregion Table class   ClsNotification_Image

	#region Table class  ClsNotification_in_screens

    #region ClsNotification_in_screens class definition

    [Serializable()]
    public partial class ClsNotification_in_screens
    {
        /// <summary>
        /// Table-level switch: the write methods replicate only when both this field and
        /// ClsFenmevik.replicationActive are true, so setting it false stops replication for this
        /// table alone.
        /// </summary>
        public static bool replicationActive		= true;
        /// <summary>
        /// Column name strings for building condition text, such as the colName argument of GetNext
        /// or GetFirst.
        /// </summary>
        public static class Column_Names
        {
    
            public static string nis_not_id
            {
                get
                { 
                    return "nis_not_id";
                }
            }

            public static string nis_ns_id
            {
                get
                { 
                    return "nis_ns_id";
                }
            }

            public static string nis_status
            {
                get
                { 
                    return "nis_status";
                }
            }
        }


        /// <summary>
        /// Plain SELECT of the whole table, readable and replaceable through BasicQueryString.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [notification_in_screens]"; 
        /// <summary>
        /// SQL statements that DependanciesExist passes one by one, in list order, to
        /// sqlEngine.DataExists.
        /// </summary>
        public ArrayList relationshipChecks	= new ArrayList();
        public ClsNotification_in_screens() 
        {

        }

        /// <summary>
        /// Both key assignments run their setters, so both key flags are raised; an Add right after
        /// this constructor inserts exactly these two columns unless nis_status is also set.
        /// </summary>
        public ClsNotification_in_screens(long nis_not_id, byte nis_ns_id) 
        {
            this.nis_not_id =nis_not_id;
            this.nis_ns_id =nis_ns_id;
        }

        /// <summary>
        /// Runs each statement in relationshipChecks in order and stops at the first that reports
        /// existing data. The return value says whether the checks ran; the out value says whether
        /// any dependency was found. An empty list gives true with dependancyExists still true from
        /// its starting value, and when every check finds nothing the out value holds the last
        /// check's false.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;
            try
            {
                foreach(string sqlStatement in relationshipChecks)
                {
                    // An engine failure ends the loop at once with false, leaving dependancyExists
                    // as that call set it.
                    if(!sqlEngine.DataExists(sqlStatement,out dependancyExists)) 
                        return false;
                    if(dependancyExists)
                        return true;
                }
                return true;
            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            return false;
        }

        /// <summary>
        /// Returns the table name, not the record contents.
        /// </summary>
        public override string ToString()
        {
            return "notification_in_screens";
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
        /// Reads at most one row from a reader the caller opened and still owns, with the same
        /// three outcomes as the Notification_Image version. GetFirst and GetLast pass an ordered
        /// reader, so the single row taken here is the first or last in their order.
        /// </summary>
        public bool GetRecord (SqlDataReader dr, out ClsNotification_in_screens notification_in_screens)
        {
            notification_in_screens=new ClsNotification_in_screens();

            try
            {
                if(dr.Read())
                {

                    // Both key columns fall back to 0 on DBNull because their properties are not
                    // nullable; only nis_status falls back to null.
                    if(!Convert.IsDBNull(dr["nis_not_id"]))
                    {
                        notification_in_screens.nis_not_id=Convert.ToInt64(dr["nis_not_id"].ToString());
                    }
                    else
                        notification_in_screens.nis_not_id=0;
                    notification_in_screens.oldData.nis_not_id= notification_in_screens.nis_not_id;


                    if(!Convert.IsDBNull(dr["nis_ns_id"]))
                    {
                        // Parsed as a byte, so a stored value above 255 throws OverflowException
                        // and the method returns false.
                        notification_in_screens.nis_ns_id=Convert.ToByte(dr["nis_ns_id"].ToString());
                    }
                    else
                        notification_in_screens.nis_ns_id=0;
                    notification_in_screens.oldData.nis_ns_id= notification_in_screens.nis_ns_id;


                    if(!Convert.IsDBNull(dr["nis_status"]))
                    {
                        notification_in_screens.nis_status=Convert.ToByte(dr["nis_status"].ToString());
                    }
                    else
                        notification_in_screens.nis_status=null;
                    notification_in_screens.oldData.nis_status= notification_in_screens.nis_status;


                    // Clears the flags raised by the key and status assignments above.
                    notification_in_screens.ResetChangesFlags();

                }
                else
                    notification_in_screens=null;
                return true;
            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            notification_in_screens=null;
            return false;
        }
        /// <summary>
        /// Same contract as the reader-based overload (true with a record, true with null, or false
        /// with null), but it opens its own SqlEngine from connectionString, reads the row inline
        /// and closes the reader itself. The condition is appended verbatim after WHERE.
        /// </summary>
        public bool GetRecord (string condition, out ClsNotification_in_screens notification_in_screens)
        {
            string sqlStatement;

            sqlStatement= "SELECT * FROM [notification_in_screens]";

            sqlStatement+= " WHERE " + condition;

            notification_in_screens=new ClsNotification_in_screens();


            try
            {
                SqlEngine		sqlEn	= new SqlEngine(connectionString);
                SqlDataReader	drResult;

                if(!sqlEn.ReadData(sqlStatement,out drResult))  throw new Exception("Error in Get function");

                // Only the first row of the result is used, which is what lets GetNext and
                // GetPrevious pick a neighbour through an ORDER BY in the condition.
                if(drResult.Read())
                {

                    if(!Convert.IsDBNull(drResult["nis_not_id"]))
                    {
                        notification_in_screens.nis_not_id=Convert.ToInt64(drResult["nis_not_id"].ToString());
                    }
                    else
                        notification_in_screens.nis_not_id=0;
                    notification_in_screens.oldData.nis_not_id= notification_in_screens.nis_not_id;


                    if(!Convert.IsDBNull(drResult["nis_ns_id"]))
                    {
                        notification_in_screens.nis_ns_id=Convert.ToByte(drResult["nis_ns_id"].ToString());
                    }
                    else
                        notification_in_screens.nis_ns_id=0;
                    notification_in_screens.oldData.nis_ns_id= notification_in_screens.nis_ns_id;


                    if(!Convert.IsDBNull(drResult["nis_status"]))
                    {
                        notification_in_screens.nis_status=Convert.ToByte(drResult["nis_status"].ToString());
                    }
                    else
                        notification_in_screens.nis_status=null;
                    notification_in_screens.oldData.nis_status= notification_in_screens.nis_status;


                    notification_in_screens.ResetChangesFlags();

                }
                else
                    notification_in_screens=null;
                drResult.Close();

                return true;
            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            notification_in_screens=null;
            return false;
        }


        /// <summary>
        /// Reloads this instance from the row whose keys equal its current nis_not_id and
        /// nis_ns_id, overwriting nis_status. Unlike the out overloads, a missing row is a failure:
        /// it throws "Record not found", which the catch turns into a false return or a rethrow.
        /// </summary>
        public bool GetRecord ()
        {
            string sqlStatement;

            // Example: with keys 7 and 2 the text becomes " WHERE nis_not_id='7' AND nis_ns_id='2'
            // AND ", and cutting the last 5 characters removes the trailing " AND ". Each key is
            // sent as a quoted literal.
            sqlStatement= " WHERE ";
            sqlStatement+="nis_not_id='" + df_nis_not_id + "' AND ";
            sqlStatement+="nis_ns_id='" + df_nis_ns_id + "' AND ";
            sqlStatement=sqlStatement.Substring(0,sqlStatement.Length-5);


            // The WHERE text is built first and the SELECT is prepended afterwards.
            sqlStatement = "SELECT * FROM [notification_in_screens]" + sqlStatement;

            try
            {
                SqlEngine		sqlEn	= new SqlEngine(connectionString);
                SqlDataReader	drResult;

                if(!sqlEn.ReadData(sqlStatement,out drResult)) throw new Exception("Error in Get function");

                if(drResult.Read())
                {

                    if(!Convert.IsDBNull(drResult["nis_not_id"]))
                    {
                        // Assigning the keys through their setters raises their flags;
                        // ResetChangesFlags further down clears them.
                        nis_not_id=Convert.ToInt64(drResult["nis_not_id"].ToString());
                    }
                    else
                        nis_not_id=0;
                    oldData.nis_not_id= nis_not_id;


                    if(!Convert.IsDBNull(drResult["nis_ns_id"]))
                    {
                        nis_ns_id=Convert.ToByte(drResult["nis_ns_id"].ToString());
                    }
                    else
                        nis_ns_id=0;
                    oldData.nis_ns_id= nis_ns_id;


                    if(!Convert.IsDBNull(drResult["nis_status"]))
                    {
                        nis_status=Convert.ToByte(drResult["nis_status"].ToString());
                    }
                    else
                        nis_status=null;
                    oldData.nis_status= nis_status;


                    ResetChangesFlags();

                }
                else
                {
                    // The reader is closed before the throw because the throw skips the Close that
                    // follows the if.
                    drResult.Close();
                    throw(new Exception("Record not found"));
                }
                drResult.Close();

                return true;
            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            return false;
        }



        /// <summary>
        /// Looks up the row for this instance's keys but loads it into a new object, leaving this
        /// instance untouched. No matching row gives true with null.
        /// </summary>
        public bool GetRecord(out ClsNotification_in_screens notification_in_screens)
        {
            string sqlStatement;

            sqlStatement= " WHERE ";
            sqlStatement+="nis_not_id='" + df_nis_not_id + "' AND ";
            sqlStatement+="nis_ns_id='" + df_nis_ns_id + "' AND ";
            sqlStatement=sqlStatement.Substring(0,sqlStatement.Length-5);


            // The new object is seeded with this instance's keys, then overwritten from the row if
            // one is found.
            notification_in_screens=new ClsNotification_in_screens(df_nis_not_id,df_nis_ns_id);

            sqlStatement = "SELECT * FROM [notification_in_screens]" + sqlStatement;

            try
            {
                SqlEngine		sqlEn	= new SqlEngine(connectionString);
                SqlDataReader	drResult;

                if(!sqlEn.ReadData(sqlStatement,out drResult)) throw new Exception("Error in Get function");

                if(drResult.Read())
                {

                    if(!Convert.IsDBNull(drResult["nis_not_id"]))
                    {
                        notification_in_screens.nis_not_id=Convert.ToInt64(drResult["nis_not_id"].ToString());
                    }
                    else
                        notification_in_screens.nis_not_id=0;
                    notification_in_screens.oldData.nis_not_id= notification_in_screens.nis_not_id;


                    if(!Convert.IsDBNull(drResult["nis_ns_id"]))
                    {
                        notification_in_screens.nis_ns_id=Convert.ToByte(drResult["nis_ns_id"].ToString());
                    }
                    else
                        notification_in_screens.nis_ns_id=0;
                    notification_in_screens.oldData.nis_ns_id= notification_in_screens.nis_ns_id;


                    if(!Convert.IsDBNull(drResult["nis_status"]))
                    {
                        notification_in_screens.nis_status=Convert.ToByte(drResult["nis_status"].ToString());
                    }
                    else
                        notification_in_screens.nis_status=null;
                    notification_in_screens.oldData.nis_status= notification_in_screens.nis_status;


                    notification_in_screens.ResetChangesFlags();

                }
                else
                    notification_in_screens=null;
                drResult.Close();

                return true;
            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            notification_in_screens=null;
            return false;
        }

        /// <summary>
        /// Collects every row matching a condition appended verbatim after WHERE, using the shared
        /// sqlEngine. No match gives true and an empty list; after a failure the list keeps the
        /// rows read before the error.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList notification_in_screensRecords)
        {
            notification_in_screensRecords = new ArrayList();
            string		sqlStatement;
            SqlDataReader	drResult;


            sqlStatement= "SELECT * FROM [notification_in_screens]";

            sqlStatement+= " WHERE " + condition;

            try
            {
                if(!sqlEngine.ReadData(sqlStatement,out drResult))  throw new Exception("Error in Get function");

                while (drResult.Read())
                {
                    // Declared inside the loop so each row gets its own object in the list.
                    ClsNotification_in_screens nnotification_in_screens = new ClsNotification_in_screens();
                    if(!Convert.IsDBNull(drResult["nis_not_id"]))
                    {
                        nnotification_in_screens.nis_not_id=Convert.ToInt64(drResult["nis_not_id"].ToString());
                    }
                    else
                        nnotification_in_screens.nis_not_id=0;
                    nnotification_in_screens.oldData.nis_not_id= nnotification_in_screens.nis_not_id;

                    if(!Convert.IsDBNull(drResult["nis_ns_id"]))
                    {
                        nnotification_in_screens.nis_ns_id=Convert.ToByte(drResult["nis_ns_id"].ToString());
                    }
                    else
                        nnotification_in_screens.nis_ns_id=0;
                    nnotification_in_screens.oldData.nis_ns_id= nnotification_in_screens.nis_ns_id;

                    if(!Convert.IsDBNull(drResult["nis_status"]))
                    {
                        nnotification_in_screens.nis_status=Convert.ToByte(drResult["nis_status"].ToString());
                    }
                    else
                        nnotification_in_screens.nis_status=null;
                    nnotification_in_screens.oldData.nis_status= nnotification_in_screens.nis_status;

                    nnotification_in_screens.ResetChangesFlags();

                    notification_in_screensRecords.Add(nnotification_in_screens);
                }
                drResult.Close();

                return true;
            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            return false;
        }

        /// <summary>
        /// Same row mapping as GetRecords, without a WHERE clause, so every row of the table is
        /// returned.
        /// </summary>
        public bool GetAll(out ArrayList notification_in_screensRecords)
        {
            notification_in_screensRecords = new ArrayList();
            string		sqlStatement;
            SqlDataReader	drResult;
            ClsNotification_in_screens nnotification_in_screens;


            sqlStatement= "SELECT * FROM [notification_in_screens]";


            try
            {
                if(!sqlEngine.ReadData(sqlStatement,out drResult))  throw new Exception("Error in Get function");

                while (drResult.Read())
                {
                    nnotification_in_screens = new ClsNotification_in_screens();
                    if(!Convert.IsDBNull(drResult["nis_not_id"]))
                    {
                        nnotification_in_screens.nis_not_id=Convert.ToInt64(drResult["nis_not_id"].ToString());
                    }
                    else
                        nnotification_in_screens.nis_not_id=0;
                    nnotification_in_screens.oldData.nis_not_id= nnotification_in_screens.nis_not_id;

                    if(!Convert.IsDBNull(drResult["nis_ns_id"]))
                    {
                        nnotification_in_screens.nis_ns_id=Convert.ToByte(drResult["nis_ns_id"].ToString());
                    }
                    else
                        nnotification_in_screens.nis_ns_id=0;
                    nnotification_in_screens.oldData.nis_ns_id= nnotification_in_screens.nis_ns_id;

                    if(!Convert.IsDBNull(drResult["nis_status"]))
                    {
                        nnotification_in_screens.nis_status=Convert.ToByte(drResult["nis_status"].ToString());
                    }
                    else
                        nnotification_in_screens.nis_status=null;
                    nnotification_in_screens.oldData.nis_status= nnotification_in_screens.nis_status;

                    nnotification_in_screens.ResetChangesFlags();

                    notification_in_screensRecords.Add(nnotification_in_screens);
                }
                drResult.Close();

                if (notification_in_screensRecords.Count == 0)
                    nnotification_in_screens=null;

                return true;
            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            return false;
        }


        /// <summary>
        /// Finds the row that follows cmpValue in colName order. Example: colName "nis_not_id" and
        /// cmpValue "5" give "nis_not_id&gt;'5' ORDER BY nis_not_id", and GetRecord takes the first
        /// row, the smallest value above 5. Single quotes in cmpValue are doubled so it stays one
        /// literal, and null is compared as ''. colName is inserted as written and must be a real
        /// column name.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsNotification_in_screens nextRecord)
        {
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName , out nextRecord);
        }

        /// <summary>
        /// sqlCondition is joined with AND before the ORDER BY and goes in verbatim.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsNotification_in_screens nextRecord)
        {
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Mirror of GetNext: "&lt;" with ORDER BY DESC, so the first row read is the largest value
        /// below cmpValue.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsNotification_in_screens prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC" , out prevRecord);
        }

        /// <summary>
        /// Same as the plain GetPrevious with sqlCondition joined by AND, inserted verbatim.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsNotification_in_screens prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Returns the first row in ascending colName order by handing an ordered reader to the
        /// reader-based GetRecord. There is no try block: a false from ReadData gives false, while
        /// a false from GetRecord becomes an exception thrown to the caller. An empty table gives
        /// true with null.
        /// </summary>
        public bool GetFirst(string colName, out ClsNotification_in_screens firstRecord)
        {
            firstRecord = null;
            SqlDataReader	drResult;
            if(!sqlEngine.ReadData("SELECT * FROM [notification_in_screens] ORDER BY " + colName , out drResult))
                return false;
            else
            {
                if(!GetRecord(drResult , out firstRecord))
                    throw new Exception("Error in Get function");
                drResult.Close();

                return true;
            }
        }

        /// <summary>
        /// Same as the plain GetFirst, with sqlCondition inserted verbatim after WHERE.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsNotification_in_screens firstRecord)
        {
            firstRecord = null;
            SqlDataReader	drResult;
            if(!sqlEngine.ReadData("SELECT * FROM [notification_in_screens] WHERE " + sqlCondition + " ORDER BY " + colName , out drResult))
                return false;
            else
            {
                if(!GetRecord(drResult , out firstRecord))
                    throw new Exception("Error in Get function");
                drResult.Close();

                return true;
            }
        }
        /// <summary>
        /// DESC ordering makes the first row read the last in colName order; errors and empty
        /// results behave as in GetFirst.
        /// </summary>
        public bool GetLast(string colName, out ClsNotification_in_screens lastRecord)
        {
            lastRecord = null;
            SqlDataReader	drResult;
            if(!sqlEngine.ReadData("SELECT * FROM [notification_in_screens] ORDER BY " + colName + " DESC" , out drResult))
                return false;
            else
            {
                if(!GetRecord(drResult , out lastRecord))
                    throw new Exception("Error in Get function");
                drResult.Close();

                return true;
            }

        }

        /// <summary>
        /// Same as the plain GetLast, with sqlCondition inserted verbatim after WHERE.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsNotification_in_screens lastRecord)
        {
            lastRecord = null;
            SqlDataReader	drResult;
            if(!sqlEngine.ReadData("SELECT * FROM [notification_in_screens] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC" , out drResult))
                return false;
            else
            {
                if(!GetRecord(drResult , out lastRecord))
                    throw new Exception("Error in Get function");
                drResult.Close();

                return true;
            }
        }
        /// <summary>
        /// Inserts this record using only the flagged columns, so unflagged columns take whatever
        /// the table supplies. Each value goes in as an N'...' literal built from its string form,
        /// so nis_not_id 7 becomes N'7'. With no flagged columns it returns true without touching
        /// the database or replicating.
        /// </summary>
        public bool Add()
        {
            string sqlStatement;

            string specifiedValues	= "" ;
            string specifiedColumns	= "" ;

            ArrayList parameters			= new ArrayList();


            try
            {

                if(this.nis_not_id_changed)
                {

                    specifiedColumns+="nis_not_id,";
                    specifiedValues+="N'" + this.nis_not_id + "',";

                }


                if(this.nis_ns_id_changed)
                {

                    specifiedColumns+="nis_ns_id,";
                    specifiedValues+="N'" + this.nis_ns_id + "',";

                }


                if(this.nis_status_changed)
                {

                    specifiedColumns+="nis_status,";
                    specifiedValues+="N'" + this.nis_status + "',";

                }


                // An empty column list means nothing was assigned, so the insert is skipped and
                // counted as success.
                if(specifiedColumns == "")
                {
                    return true;
                }

                // Both lists were built in the same column order, so after trimming the trailing
                // commas they still line up. Example: "nis_not_id,nis_ns_id," and "N'7',N'2',"
                // give INSERT INTO [notification_in_screens] (nis_not_id,nis_ns_id) VALUES
                // (N'7',N'2').
                specifiedColumns=specifiedColumns.Substring(0,specifiedColumns.Length-1);
                specifiedValues=specifiedValues.Substring(0,specifiedValues.Length-1);

                sqlStatement = "INSERT INTO [notification_in_screens] (" + specifiedColumns + ") VALUES (" + specifiedValues + ")";

                if (parameters.Count == 0)
                {
                    if(!sqlEngine.NonQueryCommand(sqlStatement))  throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if(!sqlEngine.NonQueryCommand(sqlStatement,parameters))
                        throw new Exception("Error in Add function, can not execute sql statement");

                }

                // Runs only after the insert succeeded; syncing oldData and clearing the flags
                // means a second Add with no new edits does nothing.
                this.oldData.nis_not_id= this.nis_not_id;

                this.oldData.nis_ns_id= this.nis_ns_id;

                this.oldData.nis_status= this.nis_status;
                this.ResetChangesFlags();

                // Replication comes after the local insert and sends the same statement text; if
                // the insert failed, the throw has already skipped this step.
                if(ClsFenmevik.replicationActive)
                    if(replicationActive)
                        if (parameters.Count == 0)
                            ClsFenmevik.Replicate(sqlStatement);
                        else
                            ClsFenmevik.Replicate(sqlStatement,parameters);
                return true;

            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            return false;
        }

        /// <summary>
        /// Queues the insert instead of running it: the statement is appended to transactions and
        /// its parameter list to parameters, so both lists grow in step and entry i of one belongs
        /// to entry i of the other. The flags are cleared when the statement is queued, not when
        /// the batch later runs.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions , ref ArrayList parameters)
        {
            string sqlStatement;

            string specifiedValues	= "" ;
            string specifiedColumns	= "" ;

            ArrayList prs			= new ArrayList();

            try
            {

                if(this.nis_not_id_changed)
                {

                    specifiedColumns+="nis_not_id,";
                    specifiedValues+="N'" + this.nis_not_id + "',";

                }

                if(this.nis_ns_id_changed)
                {

                    specifiedColumns+="nis_ns_id,";
                    specifiedValues+="N'" + this.nis_ns_id + "',";

                }

                if(this.nis_status_changed)
                {

                    specifiedColumns+="nis_status,";
                    specifiedValues+="N'" + this.nis_status + "',";

                }


                if(specifiedColumns == "")
                {
                    return true;
                }

                specifiedColumns=specifiedColumns.Substring(0,specifiedColumns.Length-1);
                specifiedValues=specifiedValues.Substring(0,specifiedValues.Length-1);

                sqlStatement = "INSERT INTO [notification_in_screens] (" + specifiedColumns + ") VALUES (" + specifiedValues + ")";

                // Adding to both lists together keeps the statement and parameter lists
                // index-aligned.
                transactions.Add(sqlStatement);
                parameters.Add(prs);

                this.oldData.nis_not_id= this.nis_not_id;

                this.oldData.nis_ns_id= this.nis_ns_id;

                this.oldData.nis_status= this.nis_status;
                this.ResetChangesFlags();

                // The replication call gets the same lists by ref, so any statements it adds land
                // in the same batch after this insert.
                if(ClsFenmevik.replicationActive)
                    if(replicationActive)
                        if (prs.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlStatement , ref transactions , ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlStatement,prs, ref transactions , ref parameters);
                return true;

            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            return false;
        }

        /// <summary>
        /// Deletes the row keyed by the current nis_not_id and nis_ns_id; nis_status takes no part
        /// in the match. Example: keys 7 and 2 give DELETE FROM [notification_in_screens] WHERE
        /// nis_not_id='7' AND nis_ns_id='2'. After success the flags are cleared, while oldData
        /// keeps its values.
        /// </summary>
        public bool Delete()
        {
            string		sqlStatement;

            sqlStatement = "DELETE FROM [notification_in_screens] WHERE " ;
sqlStatement+= "nis_not_id='" + this.nis_not_id + "' AND ";
sqlStatement+= "nis_ns_id='" + this.nis_ns_id + "' AND ";
// Cuts the trailing " AND " (5 characters) left by the last key clause.
sqlStatement=sqlStatement.Substring(0,sqlStatement.Length-5);


            try
            {
                if(!sqlEngine.NonQueryCommand(sqlStatement))  throw new Exception("Error in Delete function");
                ResetChangesFlags();

                // Replication runs only after the local delete succeeded, with the same statement
                // text.
                if(ClsFenmevik.replicationActive)
                    if(replicationActive)
                        ClsFenmevik.Replicate(sqlStatement);
                return true;

            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            return false;
        }

        /// <summary>
        /// Queues the delete with an empty parameter list so the two lists stay aligned. Unlike
        /// Delete, it leaves the change flags as they are.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions , ref ArrayList parameters)
        {
            string		sqlStatement;

            sqlStatement = "DELETE FROM [notification_in_screens] WHERE " ;
sqlStatement+= "nis_not_id='" + this.nis_not_id + "' AND ";
sqlStatement+= "nis_ns_id='" + this.nis_ns_id + "' AND ";
sqlStatement=sqlStatement.Substring(0,sqlStatement.Length-5);


            try
            {
                transactions.Add(sqlStatement);
                parameters.Add(new ArrayList());

                if(ClsFenmevik.replicationActive)
                    if(replicationActive)
                        ClsFenmevik.ReplicateSqlCommands(sqlStatement,ref transactions , ref parameters);
                return true;

            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            return false;
        }

        /// <summary>
        /// Updates only the flagged columns of the row matched by the current key values. Because
        /// the key setters store new values at once, the WHERE uses the keys as they are now, and a
        /// flagged key is also rewritten in SET. Example: nis_status set to 3 with keys 7 and 2
        /// gives UPDATE [notification_in_screens] SET nis_status=N'3' WHERE nis_not_id='7' AND
        /// nis_ns_id='2'. With no flags it returns true without running SQL.
        /// </summary>
        public bool Update()
        {
            string sqlStatement;
            ArrayList parameters			= new ArrayList();

            try
            {
                sqlStatement = "UPDATE [notification_in_screens] SET ";

                string updatedItems     = "";
                string whereStatement   = "";


                if(this.nis_not_id_changed)
                {
                    if (this.nis_not_id == null)
                    {
                        updatedItems+="nis_not_id=null,";
                    }
                    else
                    {
                        updatedItems+="nis_not_id=N'" + this.nis_not_id + "',";

                    }
                }


                if(this.nis_ns_id_changed)
                {
                    if (this.nis_ns_id == null)
                    {
                        updatedItems+="nis_ns_id=null,";
                    }
                    else
                    {
                        updatedItems+="nis_ns_id=N'" + this.nis_ns_id + "',";

                    }
                }


                // For a flagged nis_status, null becomes the SQL keyword null so the column is
                // cleared; any other value is sent as a quoted literal.
                if(this.nis_status_changed)
                {
                    if (this.nis_status == null)
                    {
                        updatedItems+="nis_status=null,";
                    }
                    else
                    {
                        updatedItems+="nis_status=N'" + this.nis_status + "',";

                    }
                }


                // Nothing flagged means no statement is built or replicated.
                if(updatedItems == "")
                {
                    return true;
                }

                sqlStatement+=updatedItems;

                // Every SET clause ends with a comma, so the last character is always a comma once
                // updatedItems is non-empty.
                if(sqlStatement[sqlStatement.Length-1]==',')
                    sqlStatement=sqlStatement.Substring(0,sqlStatement.Length-1);




                // Same key clause as Delete, with the trailing " AND " cut off.
                whereStatement = " WHERE ";
whereStatement+="nis_not_id='" + nis_not_id + "' AND ";
whereStatement+="nis_ns_id='" + nis_ns_id + "' AND ";
whereStatement=whereStatement.Substring(0,whereStatement.Length-5);

                sqlStatement+=whereStatement;

                if (parameters.Count == 0)
                {
                    if(!sqlEngine.NonQueryCommand(sqlStatement))  throw new Exception("Error in Update function");
                }
                else
                {
                    if(!sqlEngine.NonQueryCommand(sqlStatement,parameters))
                        throw new Exception("Error in Update function");

                }

                // Runs only after the update succeeded; syncing and clearing the flags means a
                // repeated Update with no new edits does nothing.
                this.oldData.nis_not_id= this.nis_not_id;

                this.oldData.nis_ns_id= this.nis_ns_id;

                this.oldData.nis_status= this.nis_status;
                this.ResetChangesFlags();

                // Replication follows the local update, with the same statement text and the same
                // two-flag condition.
                if(ClsFenmevik.replicationActive)
                    if(replicationActive)
                        if (parameters.Count == 0)
                            ClsFenmevik.Replicate(sqlStatement);
                        else
                            ClsFenmevik.Replicate(sqlStatement,parameters);
                return true;

            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            return false;
        }
        /// <summary>
        /// Queues the update built by the same rules as Update, appending the statement and an
        /// aligned parameter list. oldData and the flags are updated at queueing time, so the
        /// record counts as saved before the batch runs.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions , ref ArrayList parameters)
        {
            string sqlStatement;
            ArrayList prs			= new ArrayList();

            try
            {
                sqlStatement = "UPDATE [notification_in_screens] SET ";

                string updatedItems     = "";
                string whereStatement   = "";


                if(this.nis_not_id_changed)
                {
                    if (this.nis_not_id == null)
                    {
                        updatedItems+="nis_not_id=null,";
                    }
                    else
                    {
                        updatedItems+="nis_not_id=N'" + this.nis_not_id + "',";

                    }
                }


                if(this.nis_ns_id_changed)
                {
                    if (this.nis_ns_id == null)
                    {
                        updatedItems+="nis_ns_id=null,";
                    }
                    else
                    {
                        updatedItems+="nis_ns_id=N'" + this.nis_ns_id + "',";

                    }
                }


                if(this.nis_status_changed)
                {
                    if (this.nis_status == null)
                    {
                        updatedItems+="nis_status=null,";
                    }
                    else
                    {
                        updatedItems+="nis_status=N'" + this.nis_status + "',";

                    }
                }


                if(updatedItems == "")
                {
                    return true;
                }

                sqlStatement+=updatedItems;

                if(sqlStatement[sqlStatement.Length-1]==',')
                    sqlStatement=sqlStatement.Substring(0,sqlStatement.Length-1);




                whereStatement = " WHERE ";
whereStatement+="nis_not_id='" + nis_not_id + "' AND ";
whereStatement+="nis_ns_id='" + nis_ns_id + "' AND ";
whereStatement=whereStatement.Substring(0,whereStatement.Length-5);

                sqlStatement+=whereStatement;

                // Adding to both lists together keeps them index-aligned for the code that later
                // runs the batch.
                transactions.Add(sqlStatement);
                parameters.Add(prs);

                this.oldData.nis_not_id= this.nis_not_id;

                this.oldData.nis_ns_id= this.nis_ns_id;

                this.oldData.nis_status= this.nis_status;
                this.ResetChangesFlags();

                // The replication call receives the same lists by ref, so its statements follow
                // this one in the batch.
                if(ClsFenmevik.replicationActive)
                    if(replicationActive)
                        if (prs.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlStatement,ref transactions , ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlStatement,prs,ref transactions , ref parameters);
                return true;
            }
            catch(Exception generalErr)
            {
                if(debugMode)
                    MessageBox.Show(generalErr.Message);
                if(debugExceptionsMode) 
                    throw generalErr;
            }
            return false;
        }
        #region Columns Definitions  

        /// <summary>
        /// The key fields are not nullable, so a NULL key in the database loads as 0.
        /// </summary>
        long df_nis_not_id;


        byte df_nis_ns_id;


        byte? df_nis_status;

        #endregion



        /// <summary>
        /// The key setter stores the value and raises the flag on every assignment, so even
        /// reassigning the same key marks it for Add and Update.
        /// </summary>
        public long nis_not_id
        {
            get
            {
                return df_nis_not_id;
            }
            set
            {
                df_nis_not_id = value;
                oldData.nis_not_id=value;
                nis_not_id_changed = true;
            }
        }
        /// <summary>
        /// Same unconditional behaviour as the nis_not_id setter.
        /// </summary>
        public byte nis_ns_id
        {
            get
            {
                return df_nis_ns_id;
            }
            set
            {
                df_nis_ns_id = value;
                oldData.nis_ns_id=value;
                nis_ns_id_changed = true;
            }
        }
        /// <summary>
        /// Only a value different from oldData is stored and flagged; with lifted nullable
        /// comparison, null against a number counts as different.
        /// </summary>
        public byte? nis_status
        {
            get
            {
                return df_nis_status;
            }
            set
            {
                if(oldData.nis_status!=value)
                {
                    df_nis_status = value;
                    oldData.nis_status=value;
                    nis_status_changed = true;
                }
            }
        }
        /// <summary>
        /// Read by Add, Update and their SqlCommands forms to decide which columns go into the SQL
        /// text.
        /// </summary>
        public bool nis_not_id_changed = false;
        public bool nis_ns_id_changed = false;
        public bool nis_status_changed = false;
    	/// <summary>
    	/// Called after every load and after each successful write or queued write, except
    	/// DeleteSqlCommands.
    	/// </summary>
    	public void ResetChangesFlags()
		{
			nis_not_id_changed = false;
			nis_ns_id_changed = false;
			nis_status_changed = false;
		}
        /// <summary>
        /// Per-instance record of the last value accepted for each column, compared against by the
        /// nis_status setter.
        /// </summary>
        private OldData oldData = new OldData();
    }

    #endregion

	#endregion Table class   ClsNotification_in_screens
}
