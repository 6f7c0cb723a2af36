/*
 * Holds one Category row in memory with per-column change tracking. Every column property except
 * categ_id sets its *_changed flag only when the new value differs from the one in oldData, and
 * then stores the value in both the backing field and oldData; ResetChangesFlags clears all the
 * flags. DependanciesExist runs the SQL texts in relationshipChecks through the shared
 * ClsFenmevik.sqlEngine and stops at the first one that finds data.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;

public static partial class ClsFenmevik
{
    [Serializable]
    public partial class ClsCategory
    {

        #region Data fields
        /// <summary>
        /// Default SELECT for the table, readable and replaceable through BasicQueryString.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [Category]";

        private int df_categ_id ;
        private string df_categ_name_eng = null;
        private string df_categ_name_ar = null;
        private string df_categ_url = null;
        private string df_categ_code = null;
        private int? df_categ_market_id = null;
        private byte? df_categ_status = null;
        private DateTime? df_categ_update_date = null;
        /// <summary>
        /// SQL texts checked by DependanciesExist in list order; checking stops at the first one
        /// that finds data.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        public bool categ_id_changed = false;
        public bool categ_name_eng_changed = false;
        public bool categ_name_ar_changed = false;
        public bool categ_url_changed = false;
        public bool categ_code_changed = false;
        public bool categ_market_id_changed = false;
        public bool categ_status_changed = false;
        public bool categ_update_date_changed = false;
        private OldData oldData = new OldData();
        #endregion

        #region Constructors
        public ClsCategory()
        {
        }
        public ClsCategory(int categ_id)
        {
            this.categ_id = categ_id;
        }

        #endregion

        #region Methods

        #region Non-Transactional Methods
       /// <summary>
       /// dependancyExists starts true, so with an empty relationshipChecks list the method returns
       /// true and reports a dependency. For checks A then B, where A finds nothing and B finds
       /// data, A sets the flag false, B sets it true and the method returns at B. If DataExists
       /// fails, false is returned with whatever flag value that call left.
       /// </summary>
       public bool DependanciesExist(out bool dependancyExists) 
        {
           dependancyExists = true;
        	try
        	{
        		foreach (string sqlCheck in this.relationshipChecks)
        		{
        			if(!ClsFenmevik.sqlEngine.DataExists(sqlCheck, out dependancyExists))
        				return false;
        			if(dependancyExists)
        			    return true;
        		}
        		return true;
        	}
        	catch(Exception ex)
        	{
        		if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
        		if (ClsFenmevik.debugExceptionsMode) throw ex;
        		else
        			return false;
        	}
        }

        public override string ToString()
        {
            return "Category";
        }

        #endregion

        #endregion

        #region Properties
        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }
        public int categ_id 
	      { 
              get { return df_categ_id; }
              // The key setter updates oldData but never raises categ_id_changed, so assigning the
              // key marks no pending change.
              set 
                  {   
                      df_categ_id= value; oldData.categ_id = value; 
                  }
     }
      public string categ_name_eng 
	      { 
              get { return df_categ_name_eng; }
              // The comparison is against oldData, which this setter itself updates, so assigning
              // the same value twice flags only once; assigning "A" then "B" keeps the flag set
              // and stores "B".
              set 
                  {   if (oldData.categ_name_eng != value)
                      {
                      df_categ_name_eng= value; oldData.categ_name_eng = value; categ_name_eng_changed = true;
                      }
                  }
     }
      public string categ_name_ar 
	      { 
              get { return df_categ_name_ar; }
              set 
                  {   if (oldData.categ_name_ar != value)
                      {
                      df_categ_name_ar= value; oldData.categ_name_ar = value; categ_name_ar_changed = true;
                      }
                  }
     }
      public string categ_url 
	      { 
              get { return df_categ_url; }
              set 
                  {   if (oldData.categ_url != value)
                      {
                      df_categ_url= value; oldData.categ_url = value; categ_url_changed = true;
                      }
                  }
     }
      public string categ_code 
	      { 
              get { return df_categ_code; }
              set 
                  {   if (oldData.categ_code != value)
                      {
                      df_categ_code= value; oldData.categ_code = value; categ_code_changed = true;
                      }
                  }
     }
      public int? categ_market_id 
	      { 
              get { return df_categ_market_id; }
              set 
                  {   if (oldData.categ_market_id != value)
                      {
                      df_categ_market_id= value; oldData.categ_market_id = value; categ_market_id_changed = true;
                      }
                  }
     }
      public byte? categ_status 
	      { 
              get { return df_categ_status; }
              set 
                  {   if (oldData.categ_status != value)
                      {
                      df_categ_status= value; oldData.categ_status = value; categ_status_changed = true;
                      }
                  }
     }
      public DateTime? categ_update_date 
	      { 
              get { return df_categ_update_date; }
              set 
                  {   if (oldData.categ_update_date != value)
                      {
                      df_categ_update_date= value; oldData.categ_update_date = value; categ_update_date_changed = true;
                      }
                  }
     }
        #endregion

        #region ResetChangesFlags
        /// <summary>
        /// Leaves values and oldData as they are; it only marks the object as having no pending
        /// changes.
        /// </summary>
        public void ResetChangesFlags() 
        {
            this.categ_id_changed = false;
            this.categ_name_eng_changed = false;
            this.categ_name_ar_changed = false;
            this.categ_url_changed = false;
            this.categ_code_changed = false;
            this.categ_market_id_changed = false;
            this.categ_status_changed = false;
            this.categ_update_date_changed = false;
        }
        #endregion
    }
}
