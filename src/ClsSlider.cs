/*
 * Holds one record of the Slider table and tracks which fields change. The s_name and s_status
 * setters compare the incoming value with the copy in oldData; only when it differs do they store
 * it in both places and raise the matching changed flag. The s_id setter copies into oldData
 * without raising a flag. DependanciesExist runs the SQL texts in relationshipChecks to find rows
 * that depend on this one.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;

/// <summary>
/// Summary description for Class Slider
/// </summary>
public static partial class ClsFenmevik
{
    [Serializable()]
    public partial class ClsSlider
    {
        private string basicQueryString = "SELECT * FROM [Slider]";

        public ArrayList relationshipChecks = new ArrayList();

        #region constructors

        public ClsSlider()
        {
        }

        public ClsSlider(int s_id)
        {
            this.s_id = s_id;
        }

        /// <summary>
        /// The return value tells whether the checks ran, and dependancyExists holds the answer.
        /// Checks run in list order and stop at the first one that finds data. An engine failure
        /// returns false, and with an empty list the out value stays true.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;
            try
            {
                foreach (string SQLCheck in relationshipChecks)
                {
                    if (!sqlEngine.DataExists(SQLCheck, out dependancyExists))
                        return false;
                    if (dependancyExists)
                        return true;
                }
                return true;
            }
            catch (System.Exception Exp)
            {
                if (debugMode) MessageBox.Show(Exp.Message);
                if (debugExceptionsMode) throw Exp;
            }
            // Reached only after an exception that was not rethrown.
            return false;
        }

        public override string ToString()
        {
            return "Slider";
        }
        #endregion

        #region properties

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

        private int df_s_id;
        public int s_id
        {
            get
            {
                return df_s_id;
            }
            set
            {
                df_s_id = value;
                // Keeps oldData in step so later comparisons see the new id.
                oldData.s_id = value;
            }
        }
        private string df_s_name;
        public string s_name
        {
            get
            {
                return df_s_name;
            }
            set
            {
                // Assigning an equal name does nothing, so s_name_changed keeps its current state.
                if (oldData.s_name != value)
                {
                    df_s_name = value;
                    oldData.s_name = value;
                    s_name_changed = true;
                }
            }
        }
        private Byte? df_s_status;
        public Byte? s_status
        {
            get
            {
                return df_s_status;
            }
            set
            {
                // Both sides are lifted to int?, so null equals null and null differs from any
                // value.
                if (((oldData.s_status == null) ? (int?)null : ((int?)oldData.s_status.Value)) != ((value == null) ? (int?)null : ((int?)value.Value)))
                {
                    df_s_status = value;
                    oldData.s_status = value;
                    s_status_changed = true;
                }
            }
        }
        #endregion

        private OldData oldData = new OldData();

        // Attribute changes
        public bool s_id_changed = false;
        public bool s_name_changed = false;
        public bool s_status_changed = false;


        /// <summary>
        /// Only the flags are cleared, and oldData keeps the latest values.
        /// </summary>
        public void ResetChangesFlags()
        {
            s_id_changed = false;
            s_name_changed = false;
            s_status_changed = false;

        }
    }
}
