using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;
using System.Management;
using System.IO;
using System.Drawing.Imaging;

public static partial class ClsFenmevik
{
    #region class ClsSliderImage

    public partial class ClsSliderImage
    {

        #region static class Functions

        public static partial class Functions
        {
            #region GetRecords

            /// <summary>
            /// Gets an (ArrayList) of ClsSliderImage objects
            /// </summary>
            /// <returns>Returns a true upon success</returns>
            public static bool GetRecords(string condition, out ArrayList SliderImageRecords)
            {
                SliderImageRecords = new ArrayList();
                ClsSliderImage SliderImageObject;

                // create a command to get the record

                string cmdString = "SELECT * FROM [SliderImage]";

                // if there are any conditions, then add them
                cmdString = cmdString + " WHERE " + condition;
                SqlDataReader dr;
                try
                {
                    // get the results  
                    if (!sqlEngine.ReadData(cmdString, out dr))
                        throw new Exception("Error in Get function");
                    while (dr.Read())
                    {

                        SliderImageObject = new ClsSliderImage();

                        //get the values
                        #region s_img_id
                        if (!Convert.IsDBNull(dr["s_img_id"]))
                        {
                            SliderImageObject.s_img_id = Convert.ToInt32(dr["s_img_id"].ToString());
                        }
                        else
                            SliderImageObject.s_img_id = 0;
                        // set the other status of the sliderimage object
                        // to keep track of the changes
                        SliderImageObject.oldData.s_img_id = SliderImageObject.s_img_id;
                        #endregion
                        #region s_img_url
                        if (!Convert.IsDBNull(dr["s_img_url"]))
                        {
                            SliderImageObject.s_img_url = Convert.ToString(dr["s_img_url"].ToString());
                        }
                        else
                            SliderImageObject.s_img_url = null;
                        // set the other status of the sliderimage object
                        // to keep track of the changes
                        SliderImageObject.oldData.s_img_url = SliderImageObject.s_img_url;
                        #endregion
                        #region s_img_order
                        if (!Convert.IsDBNull(dr["s_img_order"]))
                        {
                            SliderImageObject.s_img_order = Convert.ToInt32(dr["s_img_order"].ToString());
                        }
                        else
                            SliderImageObject.s_img_order = 0;
                        // set the other status of the sliderimage object
                        // to keep track of the changes
                        SliderImageObject.oldData.s_img_order = SliderImageObject.s_img_order;
                        #endregion
                        #region s_id
                        if (!Convert.IsDBNull(dr["s_id"]))
                        {
                            SliderImageObject.s_id = Convert.ToInt32(dr["s_id"].ToString());
                        }
                        else
                            SliderImageObject.s_id = 0;
                        // set the other status of the sliderimage object
                        // to keep track of the changes
                        SliderImageObject.oldData.s_id = SliderImageObject.s_id;
                        #endregion
                        #region s_status
                        if (!Convert.IsDBNull(dr["s_status"]))
                        {
                            SliderImageObject.s_status = Convert.ToByte(dr["s_status"].ToString());
                        }
                        else
                            SliderImageObject.s_status = null;
                        // set the other status of the sliderimage object
                        // to keep track of the changes
                        SliderImageObject.oldData.s_status = SliderImageObject.s_status;
                        #endregion

                        // sliderimage object has been created and initiated completely
                        // now we have to reset the changes flags

                        SliderImageObject.ResetChangesFlags();
                        SliderImageRecords.Add(SliderImageObject);
                    }
                    // Close data Reader
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }

            #endregion;

            #region GetAll

            /// <summary>
            /// Gets an (ArrayList) of ClsSliderImage objects
            /// </summary>
            /// <returns>Returns a true upon success</returns>
            public static bool GetAll(out ArrayList SliderImageRecords)
            {
                SliderImageRecords = new ArrayList();
                ClsSliderImage SliderImageObject;

                // create a command to get the record

                string cmdString = "SELECT * FROM [SliderImage]";
                SqlDataReader dr;
                try
                {
                    // get the results  
                    if (!sqlEngine.ReadData(cmdString, out dr))
                        throw new Exception("Error in Get function");
                    while (dr.Read())
                    {

                        SliderImageObject = new ClsSliderImage();
                        //get the values
                        #region s_img_id
                        if (!Convert.IsDBNull(dr["s_img_id"]))
                        {
                            SliderImageObject.s_img_id = Convert.ToInt32(dr["s_img_id"].ToString());
                        }
                        else
                            SliderImageObject.s_img_id = 0;
                        // set the other status of the sliderimage object
                        // to keep track of the changes
                        SliderImageObject.oldData.s_img_id = SliderImageObject.s_img_id;
                        #endregion
                        #region s_img_url
                        if (!Convert.IsDBNull(dr["s_img_url"]))
                        {
                            SliderImageObject.s_img_url = Convert.ToString(dr["s_img_url"].ToString());
                        }
                        else
                            SliderImageObject.s_img_url = null;
                        // set the other status of the sliderimage object
                        // to keep track of the changes
                        SliderImageObject.oldData.s_img_url = SliderImageObject.s_img_url;
                        #endregion
                        #region s_img_order
                        if (!Convert.IsDBNull(dr["s_img_order"]))
                        {
                            SliderImageObject.s_img_order = Convert.ToInt32(dr["s_img_order"].ToString());
                        }
                        else
                            SliderImageObject.s_img_order = 0;
                        // set the other status of the sliderimage object
                        // to keep track of the changes
                        SliderImageObject.oldData.s_img_order = SliderImageObject.s_img_order;
                        #endregion
                        #region s_id
                        if (!Convert.IsDBNull(dr["s_id"]))
                        {
                            SliderImageObject.s_id = Convert.ToInt32(dr["s_id"].ToString());
                        }
                        else
                            SliderImageObject.s_id = 0;
                        // set the other status of the sliderimage object
                        // to keep track of the changes
                        SliderImageObject.oldData.s_id = SliderImageObject.s_id;
                        #endregion
                        #region s_status
                        if (!Convert.IsDBNull(dr["s_status"]))
                        {
                            SliderImageObject.s_status = Convert.ToByte(dr["s_status"].ToString());
                        }
                        else
                            SliderImageObject.s_status = null;
                        // set the other status of the sliderimage object
                        // to keep track of the changes
                        SliderImageObject.oldData.s_status = SliderImageObject.s_status;
                        #endregion

                        // sliderimage object has been created and initiated completely
                        // now we have to reset the changes flags

                        SliderImageObject.ResetChangesFlags();
                        SliderImageRecords.Add(SliderImageObject);
                    }
                    // Close data Reader
                    dr.Close();
                    if (SliderImageRecords.Count == 0)
                        SliderImageObject = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }

            #endregion;
        }

        #endregion;
    }
    #endregion;

    #region class ClsTemp_Search_word

    [Serializable]
    public partial class ClsTemp_Search_word
    {
        #region private members

        public static bool replicationActive = true;

        private Int64 df_tsw_id;
        private string df_tsw_word;
        private int df_tsw_char_count;

        private string basicQueryString = "SELECT * FROM [temp_Search_word]";
        public ArrayList relationshipChecks = new ArrayList();

        #region  Change Flags
        public bool tsw_id_changed = false;
        public bool tsw_word_changed = false;
        public bool tsw_char_count_changed = false;
        #endregion;

        [Serializable()]
        private class OldData
        {
            public Int64 tsw_id = 0;
            public string tsw_word;
            public int tsw_char_count = 0;
        }

        private OldData oldData = new OldData();

        #endregion;

        #region Constructors

        public ClsTemp_Search_word()
        {
        }

        public ClsTemp_Search_word(Int64 tsw_id)
        {
            this.tsw_id = tsw_id;
        }
        #endregion;

        #region DependanciesExist()

        /// <summary>
        /// returns true if any dependancy exists
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;
            try
            {
                foreach (string cmd in relationshipChecks)
                {
                    if (!sqlEngine.DataExists(cmd, out dependancyExists))
                        return false;
                    if (dependancyExists)
                        return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        #endregion

        #region Other Functions

        public override string ToString()
        {
            return "temp_Search_word";
        }

        #endregion

        #region public Properties


        /// <summary>
        /// Temp_Search_word Query String
        /// the value of this string is contructed from 
        /// the properties once set 
        /// the user can set this property to a custom query but will
        /// loose his custom changes in case any of the Temp_Search_word properties were
        /// updated
        /// </summary>
        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }

        /// <summary>
        /// GETS/SETS the value of the tsw_id property in the database
        /// </summary>
        public Int64 tsw_id
        {
            get { return df_tsw_id; }
            set
            {
                df_tsw_id = value;
                oldData.tsw_id = value;
            }
        }
        /// <summary>
        /// GETS/SETS the value of the tsw_word property in the database
        /// </summary>
        public string tsw_word
        {
            get { return df_tsw_word; }
            set
            {
                if (oldData.tsw_word != value)
                {
                    df_tsw_word = value;
                    oldData.tsw_word = value;
                    tsw_word_changed = true;
                }
            }
        }
        /// <summary>
        /// GETS/SETS the value of the tsw_char_count property in the database
        /// </summary>
        public int tsw_char_count
        {
            get { return df_tsw_char_count; }
            set
            {
                df_tsw_char_count = value;
                oldData.tsw_char_count = value;
                tsw_char_count_changed = true;
            }
        }

        #endregion;

        #region public void ResetChangesFlags()

        public void ResetChangesFlags()
        {
            tsw_id_changed = false;
            tsw_word_changed = false;
            tsw_char_count_changed = false;
        }

        #endregion

        #region GetRecord

        /// <summary>
        /// Gets the data from a successfully executed (SqlDataReader) object and 
        /// creates a (ClsTemp_Search_word) object with the retrieved data
        ///</summary>
        ///<returns>Returns a true upon success</returns>
        public bool GetRecord(SqlDataReader dr, out ClsTemp_Search_word temp_Search_word)
        {
            temp_Search_word = new ClsTemp_Search_word();

            try
            {

                if (dr.Read())
                {
                    #region tsw_id
                    if (!Convert.IsDBNull(dr["tsw_id"]))
                    {
                        temp_Search_word.tsw_id = Convert.ToInt64(dr["tsw_id"].ToString());
                    }
                    else
                        temp_Search_word.tsw_id = 0;

                    // set the other status of the temp_Search_word object
                    // to keep track of the changes 

                    temp_Search_word.oldData.tsw_id = temp_Search_word.tsw_id;
                    #endregion
                    #region tsw_word
                    if (!Convert.IsDBNull(dr["tsw_word"]))
                    {
                        temp_Search_word.tsw_word = Convert.ToString(dr["tsw_word"].ToString());
                    }
                    else
                        temp_Search_word.tsw_word = null;

                    // set the other status of the temp_Search_word object
                    // to keep track of the changes 

                    temp_Search_word.oldData.tsw_word = temp_Search_word.tsw_word;
                    #endregion
                    #region tsw_char_count
                    if (!Convert.IsDBNull(dr["tsw_char_count"]))
                    {
                        temp_Search_word.tsw_char_count = Convert.ToInt32(dr["tsw_char_count"].ToString());
                    }
                    else
                        temp_Search_word.tsw_char_count = 0;

                    // set the other status of the temp_Search_word object
                    // to keep track of the changes 

                    temp_Search_word.oldData.tsw_char_count = temp_Search_word.tsw_char_count;
                    #endregion

                    // temp_Search_word object has been created and initiated completely
                    // now we have to reset the changes flags
                    temp_Search_word.ResetChangesFlags();
                }
                else
                    temp_Search_word = null;
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            temp_Search_word = null;
            return false;
        }

        /// <summary>
        /// Gets a record from the temp_Search_word table
        /// </summary>
        /// <param name="condition">sql condition to be applied to the table</param>
        /// <param name="temp_Search_word">reference to an object that will be created from the returned record</param>
        ///<returns>Returns a true upon success</returns>
        public bool GetRecord(string condition, out ClsTemp_Search_word temp_Search_word)
        {
            #region compose the command string

            string cmdString = "SELECT * FROM [temp_Search_word]";
            // if there are any conditions, then add them

            cmdString = cmdString + " WHERE " + condition;
            #endregion
            temp_Search_word = new ClsTemp_Search_word();

            try
            {

                SqlEngine MySqlEngine = new SqlEngine(ClsFenmevik.connectionString);

                SqlDataReader dr;
                if (!MySqlEngine.ReadData(cmdString, out dr))
                    throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    #region tsw_id
                    if (!Convert.IsDBNull(dr["tsw_id"]))
                    {
                        temp_Search_word.tsw_id = Convert.ToInt64(dr["tsw_id"].ToString());
                    }
                    else
                        temp_Search_word.tsw_id = 0;

                    // set the other status of the temp_Search_word object
                    // to keep track of the changes 

                    temp_Search_word.oldData.tsw_id = temp_Search_word.tsw_id;
                    #endregion
                    #region tsw_word
                    if (!Convert.IsDBNull(dr["tsw_word"]))
                    {
                        temp_Search_word.tsw_word = Convert.ToString(dr["tsw_word"].ToString());
                    }
                    else
                        temp_Search_word.tsw_word = null;

                    // set the other status of the temp_Search_word object
                    // to keep track of the changes 

                    temp_Search_word.oldData.tsw_word = temp_Search_word.tsw_word;
                    #endregion
                    #region tsw_char_count
                    if (!Convert.IsDBNull(dr["tsw_char_count"]))
                    {
                        temp_Search_word.tsw_char_count = Convert.ToInt32(dr["tsw_char_count"].ToString());
                    }
                    else
                        temp_Search_word.tsw_char_count = 0;

                    // set the other status of the temp_Search_word object
                    // to keep track of the changes 

                    temp_Search_word.oldData.tsw_char_count = temp_Search_word.tsw_char_count;
                    #endregion

                    // temp_Search_word object has been created and initiated completely
                    // now we have to reset the changes flags
                    temp_Search_word.ResetChangesFlags();
                }
                else
                    temp_Search_word = null;

                // Close data Reader
                dr.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            temp_Search_word = null;
            return false;


        }

        /// <summary>
        /// Gets a record based on the *ONE* primary key. if the record was found then 
        /// it is filled with data, otherwise it is set to null
        /// </summary>
        /// <returns>Returns a true upon success</returns>
        public bool GetRecord()
        {
            try
            {
                #region compose the condition string
                string cdString = " WHERE ";

                cdString = cdString + "tsw_id='" + df_tsw_id.ToString() + "' AND ";

                cdString = cdString.Substring(0, cdString.Length - 5);
                #endregion

                #region compose the command String

                string cmdString = "SELECT * FROM [temp_Search_word]" + cdString;
                #endregion

                try
                {

                    SqlEngine MySqlEngine = new SqlEngine(ClsFenmevik.connectionString);

                    SqlDataReader dr;
                    if (!MySqlEngine.ReadData(cmdString, out dr))
                        throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
                        //get the values
                        #region tsw_id
                        if (!Convert.IsDBNull(dr["tsw_id"]))
                        {
                            tsw_id = Convert.ToInt64(dr["tsw_id"].ToString());
                        }
                        else
                            tsw_id = 0;

                        // set the other status of the temp_Search_word object
                        // to keep track of the changes 

                        oldData.tsw_id = tsw_id;
                        #endregion
                        #region tsw_word
                        if (!Convert.IsDBNull(dr["tsw_word"]))
                        {
                            tsw_word = Convert.ToString(dr["tsw_word"].ToString());
                        }
                        else
                            tsw_word = null;

                        // set the other status of the temp_Search_word object
                        // to keep track of the changes 

                        oldData.tsw_word = tsw_word;
                        #endregion
                        #region tsw_char_count
                        if (!Convert.IsDBNull(dr["tsw_char_count"]))
                        {
                            tsw_char_count = Convert.ToInt32(dr["tsw_char_count"].ToString());
                        }
                        else
                            tsw_char_count = 0;

                        // set the other status of the temp_Search_word object
                        // to keep track of the changes 

                        oldData.tsw_char_count = tsw_char_count;
                        #endregion

                        // temp_Search_word object has been created and initiated completely
                        // now we have to reset the changes flags
                        ResetChangesFlags();
                    }
                    else
                    {
                        dr.Close();
                        throw new Exception("Record not found");
                    }

                    // Close data Reader
                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Gets a record based on the *ONE* primary key. if the record was found then 
        /// it is returned as a (ClsTemp_Search_word) object, otherwise it is set to null
        /// </summary>
        /// <returns>Returns a true upon success</returns>
        public bool GetRecord(out ClsTemp_Search_word temp_Search_word)
        {
            #region compose the condition String
            string cdString = " WHERE ";


            cdString = cdString + "tsw_id='" + df_tsw_id.ToString() + "' AND ";

            cdString = cdString.Substring(0, cdString.Length - 5);
            #endregion

            temp_Search_word = new ClsTemp_Search_word(df_tsw_id);

            #region compose the command string
            string cmdString = "SELECT * FROM [temp_Search_word]" + cdString;
            #endregion

            try
            {

                SqlEngine MySqlEngine = new SqlEngine(ClsFenmevik.connectionString);

                SqlDataReader dr;
                if (!MySqlEngine.ReadData(cmdString, out dr))
                    throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    //get the values
                    #region tsw_id
                    if (!Convert.IsDBNull(dr["tsw_id"]))
                    {
                        temp_Search_word.tsw_id = Convert.ToInt64(dr["tsw_id"].ToString());
                    }
                    else
                        temp_Search_word.tsw_id = 0;

                    // set the other status of the temp_Search_word object to keep track of the changes 

                    temp_Search_word.oldData.tsw_id = temp_Search_word.tsw_id;
                    #endregion
                    #region tsw_word
                    if (!Convert.IsDBNull(dr["tsw_word"]))
                    {
                        temp_Search_word.tsw_word = Convert.ToString(dr["tsw_word"].ToString());
                    }
                    else
                        temp_Search_word.tsw_word = null;

                    // set the other status of the temp_Search_word object to keep track of the changes 

                    temp_Search_word.oldData.tsw_word = temp_Search_word.tsw_word;
                    #endregion
                    #region tsw_char_count
                    if (!Convert.IsDBNull(dr["tsw_char_count"]))
                    {
                        temp_Search_word.tsw_char_count = Convert.ToInt32(dr["tsw_char_count"].ToString());
                    }
                    else
                        temp_Search_word.tsw_char_count = 0;

                    // set the other status of the temp_Search_word object to keep track of the changes 

                    temp_Search_word.oldData.tsw_char_count = temp_Search_word.tsw_char_count;
                    #endregion

                    // temp_Search_word object has been created and initiated completely
                    // now we have to reset the changes flags
                    temp_Search_word.ResetChangesFlags();
                }
                else
                    temp_Search_word = null;

                // Close data Reader
                dr.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            temp_Search_word = null;
            return false;
        }

        /// <summary>
        /// Gets an (ArrayList)  of a ClsTemp_Search_word objects
        /// </summary>
        /// <param name="condition">string representing the sql condition to get the required records</param> 
        /// <param name="temp_Search_wordRecords">an (ArrayList)  of retrieved records</param>
        /// <returns>Returns a true upon success</returns>
        public bool GetRecords(string condition, out ArrayList temp_Search_wordRecords)
        {
            temp_Search_wordRecords = new ArrayList();
            ClsTemp_Search_word temp_Search_wordObject;

            // create a command to get the record

            string cmdString = "SELECT * FROM [temp_Search_word]";

            // if there are any conditions, then add them
            cmdString = cmdString + " WHERE " + condition;

            SqlDataReader dr;
            try
            {
                // get the results  

                if (!sqlEngine.ReadData(cmdString, out dr))
                    throw new Exception("Error in Get function");
                while (dr.Read())
                {

                    temp_Search_wordObject = new ClsTemp_Search_word();

                    //get the values
                    #region tsw_id
                    if (!Convert.IsDBNull(dr["tsw_id"]))
                    {
                        temp_Search_wordObject.tsw_id = Convert.ToInt64(dr["tsw_id"].ToString());
                    }
                    else
                        temp_Search_wordObject.tsw_id = 0;

                    // set the other status of the temp_Search_word object
                    // to keep track of the changes 

                    temp_Search_wordObject.oldData.tsw_id = temp_Search_wordObject.tsw_id;
                    #endregion
                    #region tsw_word
                    if (!Convert.IsDBNull(dr["tsw_word"]))
                    {
                        temp_Search_wordObject.tsw_word = Convert.ToString(dr["tsw_word"].ToString());
                    }
                    else
                        temp_Search_wordObject.tsw_word = null;

                    // set the other status of the temp_Search_word object
                    // to keep track of the changes 

                    temp_Search_wordObject.oldData.tsw_word = temp_Search_wordObject.tsw_word;
                    #endregion
                    #region tsw_char_count
                    if (!Convert.IsDBNull(dr["tsw_char_count"]))
                    {
                        temp_Search_wordObject.tsw_char_count = Convert.ToInt32(dr["tsw_char_count"].ToString());
                    }
                    else
                        temp_Search_wordObject.tsw_char_count = 0;

                    // set the other status of the temp_Search_word object
                    // to keep track of the changes 

                    temp_Search_wordObject.oldData.tsw_char_count = temp_Search_wordObject.tsw_char_count;
                    #endregion

                    // temp_Search_word object has been created and initiated completely
                    // now we have to reset the changes flags

                    temp_Search_wordObject.ResetChangesFlags();
                    temp_Search_wordRecords.Add(temp_Search_wordObject);
                }
                // Close data Reader
                dr.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;


        }

        /// <summary>
        /// Gets an (ArrayList) of all ClsTemp_Search_word objects
        /// </summary>
        /// <returns>Returns a true upon success</returns>
        public bool GetAll(out ArrayList temp_Search_wordRecords)
        {
            temp_Search_wordRecords = new ArrayList();
            ClsTemp_Search_word temp_Search_wordObject;

            // create a command to get the record

            string cmdString = "SELECT * FROM [temp_Search_word]";

            SqlDataReader dr;
            try
            {
                // get the results  
                if (!sqlEngine.ReadData(cmdString, out dr))
                    throw new Exception("Error in Get function");
                while (dr.Read())
                {

                    temp_Search_wordObject = new ClsTemp_Search_word();

                    //get the values
                    #region tsw_id
                    if (!Convert.IsDBNull(dr["tsw_id"]))
                    {
                        temp_Search_wordObject.tsw_id = Convert.ToInt64(dr["tsw_id"].ToString());
                    }
                    else
                        temp_Search_wordObject.tsw_id = 0;

                    // set the other status of the temp_Search_word object
                    // to keep track of the changes 

                    temp_Search_wordObject.oldData.tsw_id = temp_Search_wordObject.tsw_id;
                    #endregion
                    #region tsw_word
                    if (!Convert.IsDBNull(dr["tsw_word"]))
                    {
                        temp_Search_wordObject.tsw_word = Convert.ToString(dr["tsw_word"].ToString());
                    }
                    else
                        temp_Search_wordObject.tsw_word = null;

                    // set the other status of the temp_Search_word object
                    // to keep track of the changes 

                    temp_Search_wordObject.oldData.tsw_word = temp_Search_wordObject.tsw_word;
                    #endregion
                    #region tsw_char_count
                    if (!Convert.IsDBNull(dr["tsw_char_count"]))
                    {
                        temp_Search_wordObject.tsw_char_count = Convert.ToInt32(dr["tsw_char_count"].ToString());
                    }
                    else
                        temp_Search_wordObject.tsw_char_count = 0;

                    // set the other status of the temp_Search_word object
                    // to keep track of the changes 

                    temp_Search_wordObject.oldData.tsw_char_count = temp_Search_wordObject.tsw_char_count;
                    #endregion

                    // temp_Search_word object has been created and initiated completely
                    // now we have to reset the changes flags

                    temp_Search_wordObject.ResetChangesFlags();
                    temp_Search_wordRecords.Add(temp_Search_wordObject);
                }
                // Close data Reader
                dr.Close();
                if (temp_Search_wordRecords.Count == 0)
                    temp_Search_wordObject = null;
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;


        }

        /// <summary>
        /// Gets the next record ordered in an ascending manner based on colValue >'cmpValue'.
        /// it is returned as a (ClsTemp_Search_word) object 
        /// </summary>
        /// <param name="colName">column name of the table </param>
        /// <param name="cmpValue">current value of the column</param>
        /// <param name="nextRecord">ClsTemp_Search_word object which will be returned </param>
        /// <returns>Returns a true upon success</returns>
        public bool GetNext(string colName, string cmpValue, out ClsTemp_Search_word nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeLiteral(cmpValue) + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Doubles the single quotes of a value so that it stays inside its string literal
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Gets the next record ordered in an ascending manner based on colValue >'cmpValue' AND sqlCondition.
        /// it is returned as a (ClsTemp_Search_word) object
        /// </summary>
        /// <param name="colName">column name of the table </param>
        /// <param name="cmpValue">current value of the column</param>
        /// <param name="sqlCondition">sql condition to accompany the SELCT query</param>
        /// <param name="nextRecord">ClsTemp_Search_word object which will be returned </param>
        /// <returns>Returns a true upon success</returns>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsTemp_Search_word nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Gets the previous record ordered in an ascending manner based on colValue < 'cmpValue'.
        /// it is returned as a (ClsTemp_Search_word) object 
        /// </summary>
        /// <param name="colName">column name of the table </param>
        /// <param name="cmpValue">current value of the column</param>
        /// <param name="prevRecord">ClsTemp_Search_word object which will be returned </param>
        /// <returns>Returns a true upon success</returns>
        public bool GetPrevious(string colName, string cmpValue, out ClsTemp_Search_word prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeLiteral(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Gets the previous record ordered in an ascending manner based on colValue < 'cmpValue'.
        /// it is returned as a (ClsTemp_Search_word) object 
        /// </summary>
        /// <param name="colName">column name of the table </param>
        /// <param name="cmpValue">current value of the column</param>
        /// <param name="prevRecord">ClsTemp_Search_word object which will be returned </param>
        /// <returns>Returns a true upon success</returns>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsTemp_Search_word prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Gets the first record order by a specified column in an ascending manner .
        /// it is returned as a (ClsTemp_Search_word) object 
        /// </summary>
        /// <param name="colName">column name of the table </param>
        /// <param name="firstRecord">ClsTemp_Search_word object which will be returned </param>
        /// <returns>Returns a true upon success</returns>
        public bool GetFirst(string colName, out ClsTemp_Search_word firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [temp_Search_word] ORDER BY " + colName, out dr))
                return false;
            if (!GetRecord(dr, out firstRecord))
                throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }

        /// <summary>
        /// Gets the first record order by a specified column in an ascending manner .
        /// it is returned as a (ClsTemp_Search_word) object 
        /// </summary>
        /// <param name="colName">column name of the table </param>
        /// <param name="sqlCondition">sql condition to accompany the SELCT query</param>
        /// <param name="firstRecord">ClsTemp_Search_word object which will be returned </param>
        /// <returns>Returns a true upon success</returns>
        public bool GetFirst(string colName, string sqlCondition, out ClsTemp_Search_word firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [temp_Search_word] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                return false;
            if (!GetRecord(dr, out firstRecord))
                throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }

        /// <summary>
        /// Gets the last record ordered in an ascending manner based on a specified column name in an ascending manner .
        /// it is returned as a (ClsTemp_Search_word) object 
        /// </summary>
        /// <param name="colName">column name of the table </param>
        /// <param name="lastRecord">ClsTemp_Search_word object which will be returned </param>
        /// <returns>Returns a true upon success</returns>
        public bool GetLast(string colName, out ClsTemp_Search_word lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [temp_Search_word] ORDER BY " + colName + " DESC", out dr))
                return false;
            if (!GetRecord(dr, out lastRecord))
                throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }

        /// <summary>
        /// Gets the last record ordered in an ascending manner based on a specified column name in an ascending manner .
        /// it is returned as a (ClsTemp_Search_word) object  
        /// </summary>
        /// <param name="colName">column name of the table </param>
        /// <param name="sqlCondition">sql condition to accompany the SELCT query</param>
        /// <param name="lastRecord">ClsTemp_Search_word object which will be returned </param>
        /// <returns>Returns a true upon success</returns>
        public bool GetLast(string colName, string sqlCondition, out ClsTemp_Search_word lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [temp_Search_word] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
                return false;
            if (!GetRecord(dr, out lastRecord))
                throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }

        #endregion

        #region Add

        /// <summary>
        /// inserts the date of a (ClsTemp_Search_word) object into the database 
        ///</summary>
        ///<returns>Returns a true upon success</returns>
        public bool Add()
        {
            string queryString;

            string values = "";
            string columnString = "";
            SqlParameter p;
            ArrayList myAL = new ArrayList();


            // add each changed attribute
            try
            {

                if (tsw_word_changed)
                {
                    columnString += "tsw_word,";
                    values += "@tsw_word,";
                    p = new SqlParameter("@tsw_word", tsw_word ?? "");
                    myAL.Add(p);
                }
                if (tsw_char_count_changed)
                {
                    columnString += "tsw_char_count,";
                    values += "N'" + tsw_char_count.ToString() + "',";
                }

                if (columnString == "")
                    return true;
                // remove last commas
                columnString = columnString.Substring(0, columnString.Length - 1);
                values = values.Substring(0, values.Length - 1);

                queryString = "INSERT INTO [temp_Search_word] (" + columnString + ") VALUES (" + values + ") select @@identity";
                if (myAL.Count == 0)
                {
                    tsw_id = Int64.Parse(sqlEngine.ExecuteScalar(queryString).ToString());
                    if (tsw_id <= 0)
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else if (!sqlEngine.NonQueryCommand(queryString, myAL))
                    throw new Exception("Error in Add function, can not execute sql statement");
                // set the old properties to new one
                oldData.tsw_id = tsw_id;
                oldData.tsw_word = tsw_word;
                oldData.tsw_char_count = tsw_char_count;

                ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (myAL.Count == 0)
                            ClsFenmevik.Replicate(queryString);
                        else
                            ClsFenmevik.Replicate(queryString, myAL);
                if (!sqlEngine.GetTopRecordID("[temp_Search_word]", "tsw_id", ref this.df_tsw_id))
                    throw new Exception("Error in Add function, can't read id");
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
                return false;
            }
        }

        /// <summary>
        /// inserts the date of a (ClsTemp_Search_word) object into the database 
        ///</summary>
        ///<returns>Returns a true upon success</returns>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string queryString;

            string values = "";
            string columnString = "";
            SqlParameter p;
            ArrayList myAL = new ArrayList();


            // add each changed attribute
            try
            {

                if (tsw_word_changed)
                {
                    columnString += "tsw_word,";
                    values += "@tsw_word,";
                    p = new SqlParameter("@tsw_word", tsw_word ?? "");
                    myAL.Add(p);
                }
                if (tsw_char_count_changed)
                {
                    columnString += "tsw_char_count,";
                    values += "N'" + tsw_char_count.ToString() + "',";
                }

                if (columnString == "")
                    return true;
                // remove last commas
                columnString = columnString.Substring(0, columnString.Length - 1);
                values = values.Substring(0, values.Length - 1);

                queryString = "INSERT INTO [temp_Search_word] (" + columnString + ") VALUES (" + values + ")";
                transactions.Add(queryString);
                parameters.Add(myAL);

                // set the old properties to new one
                oldData.tsw_id = tsw_id;
                oldData.tsw_word = tsw_word;
                oldData.tsw_char_count = tsw_char_count;

                ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (myAL.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(queryString, myAL, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }
        #endregion

        #region Delete

        /// <summary>
        /// Deletes a record in the database based on the "ONE" primary key
        ///</summary>
        ///<returns>Returns a true upon success</returns>
        public bool Delete()
        {
            string queryString = "DELETE FROM [temp_Search_word]";

            //*build the condition string

            string condition = " WHERE ";
            condition = condition + "tsw_id='" + tsw_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);

            // add the condition string to the query
            queryString = queryString + condition;

            try
            {
                if (!sqlEngine.NonQueryCommand(queryString))
                    throw new Exception("Error in Delete function");
                ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ClsFenmevik.Replicate(queryString);

                return true;

            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Deletes a record in the database based on the "ONE" primary key
        ///</summary>
        ///<returns>Returns a true upon success</returns>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string queryString = "DELETE FROM [temp_Search_word]";

            //*build the condition string

            string condition = " WHERE ";
            condition = condition + "tsw_id='" + tsw_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);

            // add the condition string to the query
            queryString = queryString + condition;

            try
            {
                transactions.Add(queryString);
                parameters.Add(new ArrayList());

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ClsFenmevik.ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                return true;

            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }
        #endregion

        #region Update

        /// <summary>
        /// Updates the database table with the date from a (ClsTemp_Search_word) object
        /// The (ClsTemp_Search_word) object must be retreived first
        ///</summary>
        ///<returns>Returns a true upon success</returns>
        //SQL SERVER
        public bool Update()
        {
            string queryString = "UPDATE [temp_Search_word] SET ";
            SqlParameter p;
            ArrayList myAL = new ArrayList();

            string values = "";

            try
            {

                // add each changed attribute
                #region tsw_word


                if (tsw_word_changed)
                {

                    if (this.df_tsw_word == null)
                    {
                        values += "tsw_word=null,";
                    }
                    else
                    {
                        values += "tsw_word=@tsw_word,";
                        p = new SqlParameter("@tsw_word", this.df_tsw_word);
                        myAL.Add(p);
                    }
                }
                #endregion
                #region tsw_char_count


                if (tsw_char_count_changed)
                {
                    values += "tsw_char_count=N'" + this.df_tsw_char_count.ToString() + "',";
                }
                #endregion

                if (values == "")
                    return true;
                //remove last ,
                queryString += values;
                if (queryString[queryString.Length - 1] == ',')
                    queryString = queryString.Substring(0, queryString.Length - 1);

                #region build the condition string

                string condition = " WHERE ";
                condition = condition + "tsw_id='" + df_tsw_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                #endregion


                // add the condition string to the query
                queryString = queryString + condition;

                if (myAL.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(queryString))
                        throw new Exception("Error in Update function");
                }
                else if (!sqlEngine.NonQueryCommand(queryString, myAL))
                    throw new Exception("Error in Update function");

                // set the old properties to new one
                oldData.tsw_id = tsw_id;
                oldData.tsw_word = tsw_word;
                oldData.tsw_char_count = tsw_char_count;

                ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (myAL.Count == 0)
                            ClsFenmevik.Replicate(queryString);
                        else
                            ClsFenmevik.Replicate(queryString, myAL);

                return true;

            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Updates the database table with the date from a (ClsTemp_Search_word) object
        /// The (ClsTemp_Search_word) object must be retreived first
        ///</summary>
        ///<returns>Returns a true upon success</returns>
        //SQL SERVER
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string queryString = "UPDATE [temp_Search_word] SET ";
            SqlParameter p;
            ArrayList myAL = new ArrayList();

            string values = "";

            try
            {

                // add each changed attribute
                #region tsw_word


                if (tsw_word_changed)
                {

                    if (this.df_tsw_word == null)
                    {
                        values += "tsw_word=null,";
                    }
                    else
                    {
                        values += "tsw_word=@tsw_word,";
                        p = new SqlParameter("@tsw_word", this.df_tsw_word);
                        myAL.Add(p);
                    }
                }
                #endregion
                #region tsw_char_count


                if (tsw_char_count_changed)
                {
                    values += "tsw_char_count=N'" + this.df_tsw_char_count.ToString() + "',";
                }
                #endregion

                if (values == "")
                    return true;
                //remove last ,
                queryString += values;
                if (queryString[queryString.Length - 1] == ',')
                    queryString = queryString.Substring(0, queryString.Length - 1);

                #region build the condition string

                string condition = " WHERE ";
                condition = condition + "tsw_id='" + df_tsw_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                #endregion


                // add the condition string to the query
                queryString = queryString + condition;

                transactions.Add(queryString);
                parameters.Add(myAL);

                // set the old properties to new one
                oldData.tsw_id = tsw_id;
                oldData.tsw_word = tsw_word;
                oldData.tsw_char_count = tsw_char_count;

                ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (myAL.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(queryString, myAL, ref transactions, ref parameters);

                return true;

            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }
        #endregion
        #region Column_Names class

        /// <summary>
        /// Columns names of Temp_Search_word table
        /// </summary>
        public static class Column_Names
        {
            public static string tsw_id
            {
                get { return "tsw_id"; }
            }
            public static string tsw_word
            {
                get { return "tsw_word"; }
            }
            public static string tsw_char_count
            {
                get { return "tsw_char_count"; }
            }
        }
        #endregion
    }
    #endregion;

};
