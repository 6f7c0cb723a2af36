/*
 * Holds the fields, properties and change tracking for an itemtype_keywords record. Each property
 * setter stores its value, mirrors it into oldData and raises its own change flag, while
 * ResetChangesFlags lowers all four flags together. DependanciesExist runs the queries held in
 * relationshipChecks through the shared sqlEngine to report whether dependent rows exist.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.SqlTypes;
using GenericDBEngine;

// ClsItemtype_keywords

using static ClsFenmevik;

//itemtype_keywords Table Structure

static public partial class ClsFenmevik
{
    [Serializable]
    public partial class ClsItemtype_keywords
    {
        // Field declarations

        private System.Int64 df_itkw_sug_itemid;
        private System.String df_itkw_sug_word_ar;
        private System.String df_itkw_sug_word_en;
        private System.Byte? df_itkw_sug_status;

        /// <summary>
        /// Raised by the matching property setter and lowered only by ResetChangesFlags.
        /// </summary>
        public bool itkw_sug_itemid_changed = false;
        public bool itkw_sug_word_ar_changed = false;
        public bool itkw_sug_word_en_changed = false;
        public bool itkw_sug_status_changed = false;

        /// <summary>
        /// Base SELECT for this table, exposed and replaceable through BasicQueryString.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [itemtype_keywords]";

        private OldData oldData = new OldData();

        //Constructors

        public ClsItemtype_keywords()
        {
        }

        public ClsItemtype_keywords(System.Int64 itkw_sug_itemid)
        {
            this.itkw_sug_itemid = itkw_sug_itemid;

        }

        // Create temporary ArrayLists to hold any potential dependencies

        public ArrayList relationshipChecks = new ArrayList();



        /// <summary>
        /// Check if the item to be deleted has any relationships
        /// </summary>
        /// <param name="dependancyExists"></param>
        /// <returns></returns>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts as true, so an empty relationshipChecks list returns true with dependencies
            // reported present.
            dependancyExists = true;

            try
            {
                foreach (string theCommand in relationshipChecks)
                {
                    // The loop stops at the first check that cannot run, returning false, or at
                    // the first that finds data, returning true with dependancyExists true. If
                    // every check finds nothing, the last DataExists call leaves dependancyExists
                    // false.
                    if (!sqlEngine.DataExists(theCommand, out dependancyExists))
                    {
                        return false;
                    }
                    if (dependancyExists)
                        return true;
                }
                return true;
            }
            catch (Exception _Exception)
            {
                if (debugMode)
                    MessageBox.Show(_Exception.Message);
                if (debugExceptionsMode)
                    throw (_Exception);
            }
            return false;

        }
        /// <summary>
        /// retrieves the table name from the instance of this class
        /// </summary>
        /// <returns>the table name</returns>
        public override string ToString()
        {
            // Returns the table name rather than any field values.
            return "itemtype_keywords";

        }

        // Properties
        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }

        public System.Int64 itkw_sug_itemid
        {
            get { return df_itkw_sug_itemid; }
            set
            {

                // Unlike the other setters there is no equality check here, so assigning the same
                // id again still raises the change flag.
                df_itkw_sug_itemid = value;

                oldData.itkw_sug_itemid = value;
                itkw_sug_itemid_changed = true;

            }
        }
        public System.String itkw_sug_word_ar
        {
            get { return df_itkw_sug_word_ar; }
            set
            {
                // The new value is compared with oldData, which every setter overwrites with the
                // value it stores. Assigning the same text again therefore returns early without
                // touching the flag, and a flag that is already raised stays raised.
                if (oldData.itkw_sug_word_ar == value)
                    return;
                df_itkw_sug_word_ar = value;

                oldData.itkw_sug_word_ar = value;
                itkw_sug_word_ar_changed = true;

            }
        }
        public System.String itkw_sug_word_en
        {
            get { return df_itkw_sug_word_en; }
            set
            {
                if (oldData.itkw_sug_word_en == value)
                    return;
                df_itkw_sug_word_en = value;

                oldData.itkw_sug_word_en = value;
                itkw_sug_word_en_changed = true;

            }
        }
        public System.Byte? itkw_sug_status
        {
            get { return df_itkw_sug_status; }
            set
            {
                // The nullable comparison treats two nulls as equal, so setting null on a null
                // status changes nothing.
                if (oldData.itkw_sug_status == value)
                    return;
                df_itkw_sug_status = value;

                oldData.itkw_sug_status = value;
                itkw_sug_status_changed = true;

            }
        }

        // Boolean trackers for data changes


        public void ResetChangesFlags()
        {

            // Only the flags are cleared; the field values and oldData are left as they are.
            itkw_sug_itemid_changed = false;
            itkw_sug_word_ar_changed = false;
            itkw_sug_word_en_changed = false;
            itkw_sug_status_changed = false;
        }

    }
}
