using System;
using System.Collections;

public static partial class ClsFenmevik
{
    #region Class Definition
    [Serializable]
    public partial class ClsProducteline_keywords
    {
        #region Data Members

        long df_plkw_sug_plid;
        string df_plkw_sug_word_ar;
        string df_plkw_sug_word_en;
        byte? df_plkw_sug_status;

        string basicQueryString = "SELECT * FROM [producteline_keywords]";

        //Relationship Checks arraylist
        public ArrayList relationshipChecks = new ArrayList();

        public bool plkw_sug_plid_changed = false;
        public bool plkw_sug_word_ar_changed = false;
        public bool plkw_sug_word_en_changed = false;
        public bool plkw_sug_status_changed = false;
        OldData oldData = new OldData();
        #endregion
	

        #region Constructors
        /// <summary>
        ///The default constructor has no parameters
        /// </summary>
        public ClsProducteline_keywords()
        {

        }
        /// <summary>
        ///Extended constructor accepts all primary keys as parameters
        /// </summary>
        ///<param name="plkw_sug_plid">This field is the primary key</param>
        public ClsProducteline_keywords(long plkw_sug_plid)
        {
            this.plkw_sug_plid = plkw_sug_plid;
        }

        #endregion
        #region Methods
        //Returns true if all checks specified in relationshipChecks could be executed or a dependency was found
        //False will be returned if a check could not be executed
        public bool DependanciesExist(out bool dependancyExists)
        {
            //set dependancies to positive
            //this is to enable us to use AND clauses for all below conditions
            //the first condition will break the routine if dependancies exist
            //the second behind it will know that dependancies exist,
            //which means that the execution of the routine should be canclled
            dependancyExists = true;
            try
            {
                foreach (string relCheckQuery in relationshipChecks)
                {
                    //if query execution fails, return false
                    //we know that dependancies exist from the first check
                    //and this routine should be terminated
                    //this is a handled exception
                    if (!sqlEngine.DataExists(relCheckQuery, out dependancyExists))
                        return false;

                    //if dependancies exist
                    if (dependancyExists)
                        return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }
        //Returns the class type name
        public override string ToString()
        {
            return "producteline_keywords";
        }
        #endregion
	
        #region Data Members Properties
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
        public long plkw_sug_plid
        {
            get
            {
                return df_plkw_sug_plid;
            }
            set
            {
                df_plkw_sug_plid = value;
                oldData.plkw_sug_plid = value;
                this.plkw_sug_plid_changed = true;
            }
        }
        public string plkw_sug_word_ar
        {
            get
            {
                return df_plkw_sug_word_ar;
            }
            set
            {
                if (oldData.plkw_sug_word_ar != value)
                {
                    df_plkw_sug_word_ar = value;
                    oldData.plkw_sug_word_ar = value;
                    this.plkw_sug_word_ar_changed = true;
                }
            }
        }
        public string plkw_sug_word_en
        {
            get
            {
                return df_plkw_sug_word_en;
            }
            set
            {
                if (oldData.plkw_sug_word_en != value)
                {
                    df_plkw_sug_word_en = value;
                    oldData.plkw_sug_word_en = value;
                    this.plkw_sug_word_en_changed = true;
                }
            }
        }
        public byte? plkw_sug_status
        {
            get
            {
                return df_plkw_sug_status;
            }
            set
            {
                if (oldData.plkw_sug_status.GetValueOrDefault() != value.GetValueOrDefault() || (oldData.plkw_sug_status == null) != (value == null))
                {
                    df_plkw_sug_status = value;
                    oldData.plkw_sug_status = value;
                    this.plkw_sug_status_changed = true;
                }
            }
        }
        #endregion
        #region Reset changes flags method
        /// <summary>
        ///This method resets the changes flags to false
        /// </summary>
        public void ResetChangesFlags()
        {
            this.plkw_sug_plid_changed = false;
            this.plkw_sug_word_ar_changed = false;
            this.plkw_sug_word_en_changed = false;
            this.plkw_sug_status_changed = false;
        }
        #endregion


    }
    #endregion
}
