/*
 * Loads rows of the Ads table into ClsAds objects, either a single record or every matching row
 * collected in an ArrayList. GetRecord, GetRecords and GetAll build a SELECT string and get a
 * SqlDataReader from a GenericDBEngine.SqlEngine. They then copy twelve columns into the object's
 * fields, copy each value into oldData, and call ResetChangesFlags. The single-record loaders read
 * only the first row returned, so GetNext and GetPrevious add an ORDER BY to the condition to
 * decide which row that is. Failures go through the shared debugMode and debugExceptionsMode
 * switches and end in a false return, except in GetFirst and GetLast, which have no try block and
 * let exceptions reach the caller.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Management;

public static partial class ClsFenmevik
{
#region additional unit Ads in Data unit
    /// <summary>
    /// class for table:Ads ,
    /// Primary key: ads_id ,
    /// Autoincremented column: ads_id
    /// </summary>

	/* each table should has a class for it ,
	 * so when execute a get function the unit will use this serilized one to make new class instance for this table and put retrived values into it's objectes
	 */
	public partial class ClsAds
    {
        //Used To call get function with condition // GetRecord()
        /// <summary>
        /// Get or retrive records from database by filter
        /// </summary>
        /// <param name="condition">your where conditions</param>
        /// <param name="Ads">out last record it's values, null if not found</param>
        /// <returns>flag if the operation completed succefly or not</returns>
        public bool GetRecord(string condition, out ClsAds  Ads)
        {
            // The caller's condition is appended after WHERE exactly as given, so it must be valid
            // T-SQL text and may end with an ORDER BY, as GetNext and GetPrevious pass. An empty
            // condition leaves a bare WHERE.
            string command = "SELECT * FROM [Ads]" ;
            command=command + " WHERE " + condition ;

            // A fresh instance is created before the query so the out parameter is assigned on
            // every path. It is replaced by null when no row matches or when the read fails.
            Ads = new ClsAds ();
            try
            {
            // A new engine is built from the current connectionString for this call instead of
            // using the shared static sqlEngine.
            GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

            SqlDataReader reader;
            // A false result from ReadData is turned into an exception so it takes the same catch
            // path as any other database error.
            if (!sqlEngine.ReadData(command, out reader)) throw new Exception("Error in Get function");

            // Only one Read is made, so further rows that match the condition are ignored and the
            // order of the result decides which record comes back.
            if (reader.Read())
            {
                // Every column follows this pattern. DBNull gives 0 for ads_id and null for each
                // other field; any other value is turned into its string form and converted back.
                // For example, a stored status of 2 becomes the text 2 and then the byte 2, and a
                // NULL status becomes null.
                if(!Convert.IsDBNull(reader["ads_id"])) Ads.ads_id = Convert.ToInt64(reader["ads_id"].ToString() ); else  Ads.ads_id = 0;
                // oldData receives each value right after the field is set, so once loading ends
                // the two sets of values are equal.
                Ads.oldData.ads_id=Ads.ads_id;

                // Text columns go through ToString unchanged, so an empty string stays empty and
                // only DBNull becomes null.
                if(!Convert.IsDBNull(reader["ads_msg_ar"])) Ads.ads_msg_ar = Convert.ToString(reader["ads_msg_ar"].ToString() ); else  Ads.ads_msg_ar=null;
                Ads.oldData.ads_msg_ar=Ads.ads_msg_ar;

                if(!Convert.IsDBNull(reader["ads_msg_en"])) Ads.ads_msg_en = Convert.ToString(reader["ads_msg_en"].ToString() ); else  Ads.ads_msg_en=null;
                Ads.oldData.ads_msg_en=Ads.ads_msg_en;

                if(!Convert.IsDBNull(reader["ads_imgurl"])) Ads.ads_imgurl = Convert.ToString(reader["ads_imgurl"].ToString() ); else  Ads.ads_imgurl=null;
                Ads.oldData.ads_imgurl=Ads.ads_imgurl;

                // Dates are printed to text and parsed back with Convert.ToDateTime, and both
                // steps use the current culture's date format.
                if(!Convert.IsDBNull(reader["ads_startdate"])) Ads.ads_startdate = Convert.ToDateTime(reader["ads_startdate"].ToString() ); else  Ads.ads_startdate=null;
                Ads.oldData.ads_startdate=Ads.ads_startdate;

                if(!Convert.IsDBNull(reader["ads_expiredate"])) Ads.ads_expiredate = Convert.ToDateTime(reader["ads_expiredate"].ToString() ); else  Ads.ads_expiredate=null;
                Ads.oldData.ads_expiredate=Ads.ads_expiredate;

                // The market link is read as Int32 while the pl and ep links use Int64. A stored
                // market value above 2,147,483,647 would therefore raise an exception here and the
                // call would return false.
                if(!Convert.IsDBNull(reader["ads_linketo_market_id"])) Ads.ads_linketo_market_id = Convert.ToInt32(reader["ads_linketo_market_id"].ToString() ); else  Ads.ads_linketo_market_id=null;
                Ads.oldData.ads_linketo_market_id=Ads.ads_linketo_market_id;

                if(!Convert.IsDBNull(reader["ads_linketo_pl_id"])) Ads.ads_linketo_pl_id = Convert.ToInt64(reader["ads_linketo_pl_id"].ToString() ); else  Ads.ads_linketo_pl_id=null;
                Ads.oldData.ads_linketo_pl_id=Ads.ads_linketo_pl_id;

                if(!Convert.IsDBNull(reader["ads_linketo_ep_id"])) Ads.ads_linketo_ep_id = Convert.ToInt64(reader["ads_linketo_ep_id"].ToString() ); else  Ads.ads_linketo_ep_id=null;
                Ads.oldData.ads_linketo_ep_id=Ads.ads_linketo_ep_id;

                // Convert.ToByte accepts only 0 to 255. A value outside that range raises
                // OverflowException and sends the call to the catch block.
                if(!Convert.IsDBNull(reader["ads_offeronly"])) Ads.ads_offeronly = Convert.ToByte(reader["ads_offeronly"].ToString() ); else  Ads.ads_offeronly=null;
                Ads.oldData.ads_offeronly=Ads.ads_offeronly;

                if(!Convert.IsDBNull(reader["ads_status"])) Ads.ads_status = Convert.ToByte(reader["ads_status"].ToString() ); else  Ads.ads_status=null;
                Ads.oldData.ads_status=Ads.ads_status;

                if(!Convert.IsDBNull(reader["ads_imgUploaded"])) Ads.ads_imgUploaded = Convert.ToByte(reader["ads_imgUploaded"].ToString() ); else  Ads.ads_imgUploaded=null;
                Ads.oldData.ads_imgUploaded=Ads.ads_imgUploaded;


                // ResetChangesFlags runs after all twelve fields and their oldData copies are set.
                Ads.ResetChangesFlags();
            }
            else Ads = null;
            reader.Close();

            // No matching row still counts as success: Ads is null and true is returned, so
            // callers must test Ads as well as the result.
            return  true ;
            }
            catch (Exception exc)
            {
                // With debugMode the message is shown in a dialog. With debugExceptionsMode the
                // exception is rethrown to the caller. Otherwise execution falls through to the
                // false return below.
                if (debugMode == true) MessageBox.Show(exc.Message);
                if (debugExceptionsMode == true) throw exc;
            } //end catch

            finally
            {
            } //end finally
            // Reached only after a caught exception that was not rethrown: the partly filled
            // instance is dropped, and false reports the failure.
            Ads = null;
            return  false ;
        }

        //this function uses the objects variables as search filter
        /// <summary>
        /// Get or retrive record from database by filter
        /// </summary>
        /// <returns>flag if the operation completed succefly or not</returns>
        public bool GetRecord()
        {
            // The outer try covers building the filter and the inner try covers the query. An
            // exception rethrown by the inner catch under debugExceptionsMode lands in the outer
            // catch and goes through the same debug handling a second time.
            try
            {

            // The filter uses this instance's df_ads_id. For a df_ads_id of 7 the text becomes
            // WHERE ads_id='7' AND, and removing the last five characters leaves WHERE ads_id='7'.
            string subcondition=" WHERE ";
             subcondition=subcondition+"ads_id='"+df_ads_id.ToString()+"' AND ";//for indexed record

            // The 5 equals the length of the appended separator, a space, AND and a space, so the
            // two must change together.
            subcondition=subcondition.Substring(0,subcondition.Length-5); //trim last " AND "

            string command="SELECT * FROM [Ads]" + subcondition;
            //get a data reader


            try
            {
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

                SqlDataReader reader;
                if (!sqlEngine.ReadData(command, out reader)) throw new Exception("Error in Get function");
                // Unlike the overloads with an out parameter, this one loads the row into the
                // current instance's own fields.
                if (reader.Read())
                {
                    // Fields and oldData are overwritten column by column. An exception part way
                    // through leaves this instance holding a mix of new and earlier values.
                    if(!Convert.IsDBNull(reader["ads_id"])) ads_id = Convert.ToInt64(reader["ads_id"].ToString() ); else  ads_id = 0;
                    oldData.ads_id=ads_id;

                    if(!Convert.IsDBNull(reader["ads_msg_ar"])) ads_msg_ar = Convert.ToString(reader["ads_msg_ar"].ToString() ); else  ads_msg_ar=null;
                    oldData.ads_msg_ar=ads_msg_ar;

                    if(!Convert.IsDBNull(reader["ads_msg_en"])) ads_msg_en = Convert.ToString(reader["ads_msg_en"].ToString() ); else  ads_msg_en=null;
                    oldData.ads_msg_en=ads_msg_en;

                    if(!Convert.IsDBNull(reader["ads_imgurl"])) ads_imgurl = Convert.ToString(reader["ads_imgurl"].ToString() ); else  ads_imgurl=null;
                    oldData.ads_imgurl=ads_imgurl;

                    if(!Convert.IsDBNull(reader["ads_startdate"])) ads_startdate = Convert.ToDateTime(reader["ads_startdate"].ToString() ); else  ads_startdate=null;
                    oldData.ads_startdate=ads_startdate;

                    if(!Convert.IsDBNull(reader["ads_expiredate"])) ads_expiredate = Convert.ToDateTime(reader["ads_expiredate"].ToString() ); else  ads_expiredate=null;
                    oldData.ads_expiredate=ads_expiredate;

                    if(!Convert.IsDBNull(reader["ads_linketo_market_id"])) ads_linketo_market_id = Convert.ToInt32(reader["ads_linketo_market_id"].ToString() ); else  ads_linketo_market_id=null;
                    oldData.ads_linketo_market_id=ads_linketo_market_id;

                    if(!Convert.IsDBNull(reader["ads_linketo_pl_id"])) ads_linketo_pl_id = Convert.ToInt64(reader["ads_linketo_pl_id"].ToString() ); else  ads_linketo_pl_id=null;
                    oldData.ads_linketo_pl_id=ads_linketo_pl_id;

                    if(!Convert.IsDBNull(reader["ads_linketo_ep_id"])) ads_linketo_ep_id = Convert.ToInt64(reader["ads_linketo_ep_id"].ToString() ); else  ads_linketo_ep_id=null;
                    oldData.ads_linketo_ep_id=ads_linketo_ep_id;

                    if(!Convert.IsDBNull(reader["ads_offeronly"])) ads_offeronly = Convert.ToByte(reader["ads_offeronly"].ToString() ); else  ads_offeronly=null;
                    oldData.ads_offeronly=ads_offeronly;

                    if(!Convert.IsDBNull(reader["ads_status"])) ads_status = Convert.ToByte(reader["ads_status"].ToString() ); else  ads_status=null;
                    oldData.ads_status=ads_status;

                    if(!Convert.IsDBNull(reader["ads_imgUploaded"])) ads_imgUploaded = Convert.ToByte(reader["ads_imgUploaded"].ToString() ); else  ads_imgUploaded=null;
                    oldData.ads_imgUploaded=ads_imgUploaded;

                    ResetChangesFlags();
                }
                else { reader.Close(); throw new Exception("Record not found"); }
                // Reached only when a row was found. The not-found branch closes the reader itself
                // and throws Record not found, so for this overload no match yields false rather
                // than true.
                reader.Close();
                return true;
            }
            catch(Exception exc)
            {
                if (debugMode == true) MessageBox.Show(exc.Message);
                // A rethrow here is caught by the outer catch rather than going straight to the
                // caller.
                if (debugExceptionsMode == true) throw exc;
            }
            // Reached after the inner catch handles an error without rethrowing.
            return false;
            }
            catch (Exception exc)
            {
                if (debugMode == true) MessageBox.Show(exc.Message);
                if (debugExceptionsMode == true) throw exc;
            } //end catch

            finally
            {
            } //end finally
            // Reached only when building the filter fails and the outer catch does not rethrow.
            return  false ;
        }

        //Used To call get function with condition // GetRecord(out Ads )
        /// <summary>
        /// Get or retrive records from database by filter
        /// </summary>
        /// <param name="Ads">out last record it's values,null if not found</param>
        /// <returns>flag if the operation completed succefly or not</returns>
        public bool GetRecord (out ClsAds Ads)
        {
            // Uses the same single-key filter as the parameterless GetRecord, built from
            // df_ads_id, but the row goes into a new instance instead of this one.
            string subcondition=" WHERE ";
             subcondition=subcondition+"ads_id='"+df_ads_id.ToString()+"' AND ";//for indexed record

            subcondition=subcondition.Substring(0,subcondition.Length-5); //trim last " AND "

            // The new instance is constructed with df_ads_id before the query runs. If no row
            // matches it is replaced by null, and the method still returns true.
            Ads = new ClsAds (df_ads_id);
            string command="SELECT * FROM [Ads]" + subcondition;
            try
            {
            GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

            SqlDataReader reader;
            if (!sqlEngine.ReadData(command, out reader)) throw new Exception("Error in Get function");

            if (reader.Read())
            {
                // Columns are copied over whatever the constructor set, including ads_id, so the
                // loaded row decides every field.
                if(!Convert.IsDBNull(reader["ads_id"])) Ads.ads_id = Convert.ToInt64(reader["ads_id"].ToString() ); else  Ads.ads_id = 0;
                Ads.oldData.ads_id=Ads.ads_id;

                if(!Convert.IsDBNull(reader["ads_msg_ar"])) Ads.ads_msg_ar = Convert.ToString(reader["ads_msg_ar"].ToString() ); else  Ads.ads_msg_ar=null;
                Ads.oldData.ads_msg_ar=Ads.ads_msg_ar;

                if(!Convert.IsDBNull(reader["ads_msg_en"])) Ads.ads_msg_en = Convert.ToString(reader["ads_msg_en"].ToString() ); else  Ads.ads_msg_en=null;
                Ads.oldData.ads_msg_en=Ads.ads_msg_en;

                if(!Convert.IsDBNull(reader["ads_imgurl"])) Ads.ads_imgurl = Convert.ToString(reader["ads_imgurl"].ToString() ); else  Ads.ads_imgurl=null;
                Ads.oldData.ads_imgurl=Ads.ads_imgurl;

                if(!Convert.IsDBNull(reader["ads_startdate"])) Ads.ads_startdate = Convert.ToDateTime(reader["ads_startdate"].ToString() ); else  Ads.ads_startdate=null;
                Ads.oldData.ads_startdate=Ads.ads_startdate;

                if(!Convert.IsDBNull(reader["ads_expiredate"])) Ads.ads_expiredate = Convert.ToDateTime(reader["ads_expiredate"].ToString() ); else  Ads.ads_expiredate=null;
                Ads.oldData.ads_expiredate=Ads.ads_expiredate;

                if(!Convert.IsDBNull(reader["ads_linketo_market_id"])) Ads.ads_linketo_market_id = Convert.ToInt32(reader["ads_linketo_market_id"].ToString() ); else  Ads.ads_linketo_market_id=null;
                Ads.oldData.ads_linketo_market_id=Ads.ads_linketo_market_id;

                if(!Convert.IsDBNull(reader["ads_linketo_pl_id"])) Ads.ads_linketo_pl_id = Convert.ToInt64(reader["ads_linketo_pl_id"].ToString() ); else  Ads.ads_linketo_pl_id=null;
                Ads.oldData.ads_linketo_pl_id=Ads.ads_linketo_pl_id;

                if(!Convert.IsDBNull(reader["ads_linketo_ep_id"])) Ads.ads_linketo_ep_id = Convert.ToInt64(reader["ads_linketo_ep_id"].ToString() ); else  Ads.ads_linketo_ep_id=null;
                Ads.oldData.ads_linketo_ep_id=Ads.ads_linketo_ep_id;

                if(!Convert.IsDBNull(reader["ads_offeronly"])) Ads.ads_offeronly = Convert.ToByte(reader["ads_offeronly"].ToString() ); else  Ads.ads_offeronly=null;
                Ads.oldData.ads_offeronly=Ads.ads_offeronly;

                if(!Convert.IsDBNull(reader["ads_status"])) Ads.ads_status = Convert.ToByte(reader["ads_status"].ToString() ); else  Ads.ads_status=null;
                Ads.oldData.ads_status=Ads.ads_status;

                if(!Convert.IsDBNull(reader["ads_imgUploaded"])) Ads.ads_imgUploaded = Convert.ToByte(reader["ads_imgUploaded"].ToString() ); else  Ads.ads_imgUploaded=null;
                Ads.oldData.ads_imgUploaded=Ads.ads_imgUploaded;


                Ads.ResetChangesFlags();
            }
            else Ads = null;
            reader.Close();

            // Same result rules as the string overload: a row gives a filled instance, no row
            // gives null, and both return true.
            return  true ;
            }
            catch (Exception exc)
            {
                if (debugMode == true) MessageBox.Show(exc.Message);
                if (debugExceptionsMode == true) throw exc;
            } //end catch

            finally
            {
            } //end finally
            // On a handled failure the instance built above is discarded and false is returned.
            Ads = null;
            return  false ;
        }

        /// <summary>
        /// Get or retrive all records from database by filter
        /// </summary>
        /// <param name="condition">your where conditions</param>
        /// <param name="AdsRecords">out ArrayList of records</param>
        /// <returns>flag if the operation completed succefly or not</returns>
        public bool GetRecords(string condition, out ArrayList AdsRecords)
        {
            // The list is created before the query, so it is never null on return. A condition
            // that matches nothing leaves it empty with a true result.
            AdsRecords = new ArrayList();

            ClsAds temp;

            string command="SELECT * FROM [Ads]" ;
            // The condition goes after WHERE unchanged, so an ORDER BY inside it sets the order of
            // the list.
            command=command + " WHERE " + condition ;


            SqlDataReader sqlreader;
            try
            {
                // Uses the shared static sqlEngine, which the ConnectionString setter rebuilds,
                // rather than a per-call engine as GetRecord does.
                if (!sqlEngine.ReadData(command, out sqlreader)) throw new Exception("Error in Get function");
                while (sqlreader.Read())
                {
                    // A new ClsAds is created for every row so each list entry is its own object.
                    // Reusing one instance would leave every entry showing the last row.
                    temp  = new ClsAds ();
                    // Same per-column rules as GetRecord: DBNull gives 0 for ads_id and null
                    // elsewhere, and oldData receives a copy of each value.
                    if(!Convert.IsDBNull(sqlreader["ads_id"])) temp.ads_id = Convert.ToInt64(sqlreader["ads_id"].ToString() ); else  temp.ads_id = 0;
                    temp.oldData.ads_id=temp.ads_id;

                    if(!Convert.IsDBNull(sqlreader["ads_msg_ar"])) temp.ads_msg_ar = Convert.ToString(sqlreader["ads_msg_ar"].ToString() ); else  temp.ads_msg_ar=null;
                    temp.oldData.ads_msg_ar=temp.ads_msg_ar;

                    if(!Convert.IsDBNull(sqlreader["ads_msg_en"])) temp.ads_msg_en = Convert.ToString(sqlreader["ads_msg_en"].ToString() ); else  temp.ads_msg_en=null;
                    temp.oldData.ads_msg_en=temp.ads_msg_en;

                    if(!Convert.IsDBNull(sqlreader["ads_imgurl"])) temp.ads_imgurl = Convert.ToString(sqlreader["ads_imgurl"].ToString() ); else  temp.ads_imgurl=null;
                    temp.oldData.ads_imgurl=temp.ads_imgurl;

                    if(!Convert.IsDBNull(sqlreader["ads_startdate"])) temp.ads_startdate = Convert.ToDateTime(sqlreader["ads_startdate"].ToString() ); else  temp.ads_startdate=null;
                    temp.oldData.ads_startdate=temp.ads_startdate;

                    if(!Convert.IsDBNull(sqlreader["ads_expiredate"])) temp.ads_expiredate = Convert.ToDateTime(sqlreader["ads_expiredate"].ToString() ); else  temp.ads_expiredate=null;
                    temp.oldData.ads_expiredate=temp.ads_expiredate;

                    if(!Convert.IsDBNull(sqlreader["ads_linketo_market_id"])) temp.ads_linketo_market_id = Convert.ToInt32(sqlreader["ads_linketo_market_id"].ToString() ); else  temp.ads_linketo_market_id=null;
                    temp.oldData.ads_linketo_market_id=temp.ads_linketo_market_id;

                    if(!Convert.IsDBNull(sqlreader["ads_linketo_pl_id"])) temp.ads_linketo_pl_id = Convert.ToInt64(sqlreader["ads_linketo_pl_id"].ToString() ); else  temp.ads_linketo_pl_id=null;
                    temp.oldData.ads_linketo_pl_id=temp.ads_linketo_pl_id;

                    if(!Convert.IsDBNull(sqlreader["ads_linketo_ep_id"])) temp.ads_linketo_ep_id = Convert.ToInt64(sqlreader["ads_linketo_ep_id"].ToString() ); else  temp.ads_linketo_ep_id=null;
                    temp.oldData.ads_linketo_ep_id=temp.ads_linketo_ep_id;

                    if(!Convert.IsDBNull(sqlreader["ads_offeronly"])) temp.ads_offeronly = Convert.ToByte(sqlreader["ads_offeronly"].ToString() ); else  temp.ads_offeronly=null;
                    temp.oldData.ads_offeronly=temp.ads_offeronly;

                    if(!Convert.IsDBNull(sqlreader["ads_status"])) temp.ads_status = Convert.ToByte(sqlreader["ads_status"].ToString() ); else  temp.ads_status=null;
                    temp.oldData.ads_status=temp.ads_status;

                    if(!Convert.IsDBNull(sqlreader["ads_imgUploaded"])) temp.ads_imgUploaded = Convert.ToByte(sqlreader["ads_imgUploaded"].ToString() ); else  temp.ads_imgUploaded=null;
            temp.oldData.ads_imgUploaded=temp.ads_imgUploaded;

                    temp.ResetChangesFlags();
                    // Entries are added in reader order, so the list keeps the query's order.
                    AdsRecords.Add(temp);
                }
                sqlreader.Close();

                return true ;
            }
            catch (Exception exc)
            {
                if (debugMode == true) MessageBox.Show(exc.Message);
                if (debugExceptionsMode == true) throw exc;
            } //end catch
            finally
            {
            } //end finally
            // The list is not cleared on failure, so when false is returned it still holds any
            // rows added before the error.
            return false ;
        }

        //Used To call get all functions and return // GetAll(out ArrayList)
        /// <summary>
        /// Get or retrive all records from table [Ads]
        /// </summary>
        /// <param name="AdsRecords">out ArrayList of records</param>
        /// <returns>flag if the operation completed succefly or not</returns>
        public bool GetAll( out ArrayList AdsRecords)
        {
            // Works like GetRecords without a WHERE clause: every row of Ads is loaded. There is
            // no ORDER BY, so the list order is whatever SQL Server returns.
            AdsRecords = new ArrayList ();
            ClsAds temp;

            string command = "SELECT * FROM [Ads]";

            try
            {
                SqlDataReader reader;
                if (!sqlEngine.ReadData(command, out reader)) throw new Exception("Error in Get function");
                while (reader.Read())
                {
                    temp  = new ClsAds ();
                    // Each row is converted with the same DBNull and string-conversion rules as
                    // GetRecord, into a new instance.
                    if(!Convert.IsDBNull(reader["ads_id"])) temp.ads_id = Convert.ToInt64(reader["ads_id"].ToString() ); else  temp.ads_id = 0;
                    temp.oldData.ads_id=temp.ads_id;

                    if(!Convert.IsDBNull(reader["ads_msg_ar"])) temp.ads_msg_ar = Convert.ToString(reader["ads_msg_ar"].ToString() ); else  temp.ads_msg_ar=null;
                    temp.oldData.ads_msg_ar=temp.ads_msg_ar;

                    if(!Convert.IsDBNull(reader["ads_msg_en"])) temp.ads_msg_en = Convert.ToString(reader["ads_msg_en"].ToString() ); else  temp.ads_msg_en=null;
                    temp.oldData.ads_msg_en=temp.ads_msg_en;

                    if(!Convert.IsDBNull(reader["ads_imgurl"])) temp.ads_imgurl = Convert.ToString(reader["ads_imgurl"].ToString() ); else  temp.ads_imgurl=null;
                    temp.oldData.ads_imgurl=temp.ads_imgurl;

                    if(!Convert.IsDBNull(reader["ads_startdate"])) temp.ads_startdate = Convert.ToDateTime(reader["ads_startdate"].ToString() ); else  temp.ads_startdate=null;
                    temp.oldData.ads_startdate=temp.ads_startdate;

                    if(!Convert.IsDBNull(reader["ads_expiredate"])) temp.ads_expiredate = Convert.ToDateTime(reader["ads_expiredate"].ToString() ); else  temp.ads_expiredate=null;
                    temp.oldData.ads_expiredate=temp.ads_expiredate;

                    if(!Convert.IsDBNull(reader["ads_linketo_market_id"])) temp.ads_linketo_market_id = Convert.ToInt32(reader["ads_linketo_market_id"].ToString() ); else  temp.ads_linketo_market_id=null;
                    temp.oldData.ads_linketo_market_id=temp.ads_linketo_market_id;

                    if(!Convert.IsDBNull(reader["ads_linketo_pl_id"])) temp.ads_linketo_pl_id = Convert.ToInt64(reader["ads_linketo_pl_id"].ToString() ); else  temp.ads_linketo_pl_id=null;
                    temp.oldData.ads_linketo_pl_id=temp.ads_linketo_pl_id;

                    if(!Convert.IsDBNull(reader["ads_linketo_ep_id"])) temp.ads_linketo_ep_id = Convert.ToInt64(reader["ads_linketo_ep_id"].ToString() ); else  temp.ads_linketo_ep_id=null;
                    temp.oldData.ads_linketo_ep_id=temp.ads_linketo_ep_id;

                    if(!Convert.IsDBNull(reader["ads_offeronly"])) temp.ads_offeronly = Convert.ToByte(reader["ads_offeronly"].ToString() ); else  temp.ads_offeronly=null;
                    temp.oldData.ads_offeronly=temp.ads_offeronly;

                    if(!Convert.IsDBNull(reader["ads_status"])) temp.ads_status = Convert.ToByte(reader["ads_status"].ToString() ); else  temp.ads_status=null;
                    temp.oldData.ads_status=temp.ads_status;

                    if(!Convert.IsDBNull(reader["ads_imgUploaded"])) temp.ads_imgUploaded = Convert.ToByte(reader["ads_imgUploaded"].ToString() ); else  temp.ads_imgUploaded=null;
            temp.oldData.ads_imgUploaded=temp.ads_imgUploaded;

                    temp.ResetChangesFlags();
                    AdsRecords.Add(temp);
                }
                reader.Close();
                if (AdsRecords.Count == 0)
                    temp = null;
                // An empty table still returns true with an empty list, while false means the
                // query or a conversion failed.
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode == true) MessageBox.Show(exc.Message);
                // As in GetRecords, a handled failure returns false with whatever rows were
                // already added to the list.
                if (debugExceptionsMode == true) throw exc;
            } //end catch
            finally
            {
            } //end finally
            return false;
        }
		
		//Library of functions generated using the Auto generation tool

		//call the generic get function using the sorted column to get the needed result
		public bool GetNext(string colName, string cmpValue, out ClsAds nextRecord)
		{
			// Finds the row with the smallest column value greater than cmpValue. For colName
			// ads_id and cmpValue 5 the condition is [ads_id]>'5' ORDER BY [ads_id], and GetRecord
			// keeps the first row of that ascending order.
			string column = AdsColumnName(colName);
			return (GetRecord(column + ">" + AdsTextValue(cmpValue) + " ORDER BY " + column, out nextRecord));
		}


		/// <summary>
		/// sqlCondition is joined with AND and inserted as raw SQL, while colName and cmpValue are
		/// bracketed and quoted first. AND binds tighter than OR, so a condition containing OR
		/// needs its own parentheses for the comparison to apply to every row.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsAds nextRecord)
		{
			string column = AdsColumnName(colName);
			return (GetRecord(column + ">" + AdsTextValue(cmpValue) + " AND " + sqlCondition + " ORDER BY " + column, out nextRecord));
		}


		/// <summary>
		/// Get previous record by column name and compare value
		/// </summary>
		public bool GetPrevious(string colName, string cmpValue, out ClsAds prevRecord)
		{
			// Works the other way from GetNext, using less-than with descending order, so the
			// first row read has the largest value below cmpValue. For cmpValue 5 over ids 3, 4
			// and 6 it returns id 4.
			string column = AdsColumnName(colName);
			return GetRecord(column + "<" + AdsTextValue(cmpValue) + " ORDER BY " + column + " DESC", out prevRecord);
		}


		/// <summary>
		/// Get previous record by column name and compare value
		/// </summary>
		public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsAds prevRecord)
		{
			// Same as the three-argument GetPrevious, with sqlCondition added after AND as raw
			// SQL.
			string column = AdsColumnName(colName);
			return GetRecord(column + "<" + AdsTextValue(cmpValue) + " AND " + sqlCondition + " ORDER BY " + column + " DESC", out prevRecord);
		}

		/// <summary>
		/// Turns a column name into a bracketed identifier. ads_id becomes [ads_id], and an already
		/// bracketed [ads_id] is unwrapped first so the brackets are not doubled. Each ] inside the
		/// name is written as ]] as T-SQL requires, so a]b becomes [a]]b].
		/// </summary>
		private static string AdsColumnName(string colName)
		{
			// Null is treated as empty, which yields [], and surrounding spaces are removed before
			// the bracket check.
			string name = (colName ?? "").Trim();
			// Requiring a length above 1 stops a lone [ from counting as both brackets. An
			// unwrapped name has its ]] pairs collapsed so the final Replace does not double them
			// again.
			if (name.Length > 1 && name.StartsWith("[") && name.EndsWith("]"))
				name = name.Substring(1, name.Length - 2).Replace("]]", "]");
			return "[" + name.Replace("]", "]]") + "]";
		}

		/// <summary>
		/// Wraps the text in single quotes and doubles each embedded quote, so O'Neil becomes
		/// 'O''Neil' and null becomes ''. The result is always a string literal, so SQL Server
		/// converts it to the column's type before comparing against numeric or date columns.
		/// </summary>
		private static string AdsTextValue(string value)
		{
			return "'" + (value ?? "").Replace("'", "''") + "'";
		}

        
		/// <summary>
		/// Orders the whole table ascending by colName and passes the open reader to
		/// GetRecord(reader, out firstRecord). There is no try block here, so exceptions from
		/// ReadData or that call reach the caller.
		/// </summary>
		public bool GetFirst(string colName, out ClsAds firstRecord)
		{
			
			// Set to null first so the out parameter is assigned when ReadData fails and false is
			// returned.
			firstRecord = null;

			SqlDataReader reader;
			if (!sqlEngine.ReadData("SELECT * FROM [Ads] ORDER BY " + AdsColumnName(colName), out reader))
				return false;

			// A false result from that GetRecord call becomes an exception here instead of a false
			// return.
			if (!GetRecord(reader, out firstRecord))
				throw new Exception("Error in Get function");

			reader.Close();
			return true;
		}
		/// <summary>
		/// Same as GetFirst, with sqlCondition placed after WHERE as raw SQL before the ORDER BY.
		/// </summary>
		public bool GetFirst(string colName, string sqlCondition, out ClsAds firstRecord)
		{
			
			firstRecord = null;

			SqlDataReader reader;
			if (!sqlEngine.ReadData("SELECT * FROM [Ads] WHERE " + sqlCondition + " ORDER BY " + AdsColumnName(colName), out reader))
				return false;

			if (!GetRecord(reader, out firstRecord))
				throw new Exception("Error in Get function");

			reader.Close();
			return true;
		}


		/// <summary>
		/// Get last record in table
		/// </summary>
		public bool GetLast(string colName, out ClsAds lastRecord)
		{
			
			// Works like GetFirst with DESC, so the first row read holds the largest value of
			// colName. SQL Server sorts NULL lowest, so NULLs come first in GetFirst and last
			// here.
			lastRecord = null;

			SqlDataReader reader;
			if (!sqlEngine.ReadData("SELECT * FROM [Ads] ORDER BY " + AdsColumnName(colName) + " DESC", out reader))
				return false;

			if (!GetRecord(reader, out lastRecord))
				throw new Exception("Error in Get function");

			reader.Close(); ;
			return true;
		}

        /// <summary>
        /// Filtered form of GetLast: sqlCondition goes after WHERE unchanged, and failures follow
        /// the same false-or-throw rules.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsAds lastRecord)
		{
			
			lastRecord = null;

			SqlDataReader reader;
			if (!sqlEngine.ReadData("SELECT * FROM [Ads] WHERE " + sqlCondition + " ORDER BY " + AdsColumnName(colName) + " DESC", out reader))
				return false;

			if (!GetRecord(reader, out lastRecord))
				throw new Exception("Error in Get function");

			reader.Close(); ;
			return true;
		}

	}
	#endregion ClsAds
}
