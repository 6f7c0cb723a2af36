/*
 * Holds ClsImage's state for the Image table: backing fields, public changed flags, the base
 * SELECT and a snapshot in oldData. DependanciesExist runs each SQL string in relationshipChecks
 * until one finds data.
 */
using System;
using System.Linq.Expressions;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    [Serializable()]
    public partial class ClsImage
    {
        private int df_img_id;
        private string df_img_path;
        private string df_img_localName;
        private int? df_img_p_id;

        /// <summary>
        /// Default query for the table; BasicQueryString lets callers replace it.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [Image]";
        /// <summary>
        /// SQL strings that DependanciesExist runs in order; each is expected to return rows when a
        /// dependency is present.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();

        public bool img_id_changed = false;
        public bool img_path_changed = false;
        public bool img_localName_changed = false;
        public bool img_p_id_changed = false;

        private OldData oldData = new OldData();

        public ClsImage()
        {

        }

        public ClsImage(int img_id)
        {
            this.img_id = img_id;
        }

        /// <summary>
        /// Returns false only if a check fails to run. With an empty relationshipChecks list,
        /// dependancyExists stays at its initial true.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;
            try
            {
                foreach (string sql in relationshipChecks)
                {
                    if (!ClsFenmevik.sqlEngine.DataExists(sql, out dependancyExists))
                        return false;
                    // The first check that finds data ends the loop, so the later checks do not
                    // run.
                    if (dependancyExists)
                        return true;
                }
                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode)
                    throw exc;
            }
            return false;
        }
        public override string ToString()
        {
            return "Image";
        }
        public string BasicQueryString
        {
            get
            {
                return this.basicQueryString;
            }
            set
            {
                this.basicQueryString = value;
            }
        }

        public int img_id
        {
            get
            {
                return this.df_img_id;
            }
            // The setter also writes oldData.img_id, so an assigned id is kept in the snapshot
            // too.
            set
            {
                this.df_img_id = value;
                this.oldData.img_id = value;
            }
        }
    }
}
