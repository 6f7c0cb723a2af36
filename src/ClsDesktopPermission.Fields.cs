/*
 * Holds the field state of a DesktopPermission record: backing fields for DpermId and DpermName, a
 * changed flag for each, an OldData snapshot, the table's base SELECT and a list of SQL dependency
 * checks. DependanciesExist runs each check through the shared sqlEngine and stops at the first
 * one that finds data or fails.
 */
using System;
using System.Collections;
using GenericDBEngine;
using System.Data.SqlClient;


public static partial class ClsFenmevik
{
    [Serializable()]
    public partial class ClsDesktopPermission
    {
        private short df_DpermId;
        private string df_DpermName;

        private string basicQueryString = "SELECT * FROM [DesktopPermission]";
        public ArrayList relationshipChecks = new ArrayList();

        #region Public data members
        public bool DpermId_changed = false;
        public bool DpermName_changed = false;
        #endregion

        #region private Class data members
        private OldData oldData = new OldData();
        #endregion

        #region Constructors
        public ClsDesktopPermission()
        {
        }

        public ClsDesktopPermission(short DpermId)
        {
            this.DpermId = DpermId;
        }
        #endregion

        #region DependanciesExist
        // The caller does not have to pass any parameter to check if any relationship exists
        // this function checks if any relationship exists.
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts as true, so an empty relationshipChecks list returns true while reporting a
            // dependency. Otherwise the value is the last one DataExists wrote, which is false
            // only if every check found nothing.
            dependancyExists = true;
            try
            {
                foreach (string str_SQL in relationshipChecks)
                {
                    if (!sqlEngine.DataExists(str_SQL, out dependancyExists))
                    {
                        return false;
                    }
                    if (dependancyExists)
                    {
                        // dependancyExists is true, no need to check other dependant tables
                        return true;
                    }
                }

            }
            catch (Exception ex)
            {
                if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }
            return true;
        }
        #endregion

        public override string ToString()
        {
            return "DesktopPermission";
        }
    }
}
