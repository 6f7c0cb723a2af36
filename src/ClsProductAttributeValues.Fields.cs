/*
 * Holds one row of the productAttributeValues table as a serializable object, with a private
 * backing field per column, a public changed flag per column, and properties whose setters store
 * the value, copy it into an OldData snapshot and raise the matching flag. A default SELECT for
 * the table is kept per instance and can be replaced through BasicQueryString. DependanciesExist
 * runs the caller-supplied SQL checks in relationshipChecks through the shared
 * ClsFenmevik.sqlEngine and reports whether any of them finds data.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using GenericDBEngine;

/// <summary>
/// Summary description for commonly accessed data fields
/// </summary>
public static partial class ClsFenmevik
{
    [Serializable]
    public partial class ClsProductAttributeValues
    {
        #region Attributes
        /// <summary>
        /// Backing fields for the table's columns; the three long ids and the value are set
        /// together by the four-argument constructor, and the Nullable fields can hold a database
        /// NULL.
        /// </summary>
        private long df_pav_pl_id;
        private long df_pav_luv_id;
        private long df_pav_title_id;
        private string df_pav_value;
        private string df_pav_value_en;
        private Nullable<Int32> df_pav_order;
        private Nullable<decimal> df_pav_uom_value;
        private Nullable<long> df_pav_uom_luv_id_unit;
        private Nullable<long> df_pav_uom_luv_title_id;
        private Nullable<Int32> df_status;

        /// <summary>
        /// Default query for the whole table; the BasicQueryString setter lets a caller replace it
        /// on this instance only.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [productAttributeValues]";
        /// <summary>
        /// SQL strings read by DependanciesExist in list order; each is passed unchanged to
        /// DataExists, so each entry must be a complete query.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();

        /// <summary>
        /// One flag per column, raised by the matching property setter; all start false, so a new
        /// object reports no changed column until a property is assigned.
        /// </summary>
        public bool pav_pl_id_changed = false;
        public bool pav_luv_id_changed = false;
        public bool pav_title_id_changed = false;
        public bool pav_value_changed = false;
        public bool pav_value_en_changed = false;
        public bool pav_order_changed = false;
        public bool pav_uom_value_changed = false;
        public bool pav_uom_luv_id_unit_changed = false;
        public bool pav_uom_luv_title_id_changed = false;
        public bool status_changed = false;

        /// <summary>
        /// Snapshot object that each property setter below also writes the assigned value into.
        /// </summary>
        private OldData oldData = new OldData();

        #endregion



        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ClsProductAttributeValues()
        {
        }

        /// <summary>
        /// Assigns through the properties, so the four matching changed flags become true while the
        /// others stay false.
        /// </summary>
        public ClsProductAttributeValues(long pav_pl_id, long pav_luv_id, long pav_title_id, string pav_value)
        {
            this.pav_pl_id = pav_pl_id;
            this.pav_luv_id = pav_luv_id;
            this.pav_title_id = pav_title_id;
            this.pav_value = pav_value;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Walks relationshipChecks in order and stops at the first query that finds data,
        /// returning true with dependancyExists true. If the engine reports a failure for a query,
        /// the result is false. If no query finds data, the result is true with dependancyExists
        /// false. An empty list returns true and leaves dependancyExists at its initial true. On an
        /// exception the message is shown in debugMode, rethrown in debugExceptionsMode, and
        /// otherwise false is returned.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;
            try
            {
                foreach (string checkStr in relationshipChecks)
                {
                    if (!ClsFenmevik.sqlEngine.DataExists(checkStr, out dependancyExists))
                        return false;
                    if (dependancyExists)
                        return true;
                }
                return true;
            }
            catch (Exception f)
            {

                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(f.Message);
                if (debugExceptionsMode)
                    throw f;

            }
            return false;
        }

        /// <summary>
        /// Returns the table name, so the object's string form is productAttributeValues rather
        /// than the CLR type name.
        /// </summary>
        public override string ToString()
        {
            return "productAttributeValues";
        }
        #endregion

        #region Properties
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
        /// The setter stores the value, copies it into oldData and raises pav_pl_id_changed; the
        /// other two id properties follow the same three steps.
        /// </summary>
        public long pav_pl_id
        {
            get { return df_pav_pl_id; }
            set
            {
                df_pav_pl_id = value;
                oldData.pav_pl_id = value;
                pav_pl_id_changed = true;
            }
        }

        public long pav_luv_id
        {
            get { return df_pav_luv_id; }
            set
            {
                df_pav_luv_id = value;
                oldData.pav_luv_id = value;
                pav_luv_id_changed = true;
            }
        }

        public long pav_title_id
        {
            get { return df_pav_title_id; }
            set
            {
                df_pav_title_id = value;
                oldData.pav_title_id = value;
                pav_title_id_changed = true;
            }
        }

        #endregion
    }
}
