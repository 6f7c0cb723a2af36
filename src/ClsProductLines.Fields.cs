/*
 * Holds one productLines row in memory, with a df_ backing field, a public *_changed flag and an
 * entry in the oldData snapshot for each column. Each setter writes the backing field and oldData
 * together and raises its flag. Every setter except pl_id's first compares the new value with
 * oldData, so assigning an equal value changes nothing. ResetChangesFlags clears every flag.
 * DependanciesExist runs the SQL strings queued in relationshipChecks through sqlEngine to see
 * whether any of them finds data, and ToString and BasicQueryString supply the table name and a
 * default SELECT over it.
 */
using System;
using System.Collections;

    public static partial class ClsFenmevik
    {
        [Serializable]
        public partial class ClsProductLines
        {
            #region field properties
            #region field properties of productLines
            public long pl_id
            {
                get { return df_pl_id; }
                // Unlike the other setters, pl_id has no equality check: every assignment, even of
                // the same value, marks pl_id_changed, which is how the ClsProductLines(long)
                // constructor leaves the id flagged.
                set { df_pl_id = value; oldData.pl_id = value; pl_id_changed = true; }
            }
            public string pl_name
            {
                get { return df_pl_name; }
                // The comparison is against oldData, which each setter also overwrites, so it
                // tracks the last value assigned; string != compares contents, so assigning an
                // equal string leaves both fields and pl_name_changed untouched.
                set { if (oldData.pl_name != value) { df_pl_name = value; oldData.pl_name = value; pl_name_changed = true; } }
            }
            public string pl_EnName
            {
                get { return df_pl_EnName; }
                set { if (oldData.pl_EnName != value) { df_pl_EnName = value; oldData.pl_EnName = value; pl_EnName_changed = true; } }
            }
            public long? pl_prim_type
            {
                get { return df_pl_prim_type; }
                // Lifted != on long? treats null as a distinct value: going from null to 5 or from
                // 5 to null raises the flag, while null to null does not.
                set { if (oldData.pl_prim_type != value) { df_pl_prim_type = value; oldData.pl_prim_type = value; pl_prim_type_changed = true; } }
            }
            public long? pl_sec_type
            {
                get { return df_pl_sec_type; }
                set { if (oldData.pl_sec_type != value) { df_pl_sec_type = value; oldData.pl_sec_type = value; pl_sec_type_changed = true; } }
            }
            public long? pl_parent
            {
                get { return df_pl_parent; }
                set { if (oldData.pl_parent != value) { df_pl_parent = value; oldData.pl_parent = value; pl_parent_changed = true; } }
            }
            public decimal? pl_uom_value
            {
                get { return df_pl_uom_value; }
                // Decimal equality is numeric, so after assigning 1.0 an assignment of 1.00 counts
                // as equal and is ignored, scale included.
                set { if (oldData.pl_uom_value != value) { df_pl_uom_value = value; oldData.pl_uom_value = value; pl_uom_value_changed = true; } }
            }
            public long? pl_uom_luv_id
            {
                get { return df_pl_uom_luv_id; }
                set { if (oldData.pl_uom_luv_id != value) { df_pl_uom_luv_id = value; oldData.pl_uom_luv_id = value; pl_uom_luv_id_changed = true; } }
            }
            public long? pl_uom_luv_title_id
            {
                get { return df_pl_uom_luv_title_id; }
                set { if (oldData.pl_uom_luv_title_id != value) { df_pl_uom_luv_title_id = value; oldData.pl_uom_luv_title_id = value; pl_uom_luv_title_id_changed = true; } }
            }
            public int? status
            {
                get { return df_status; }
                set { if (oldData.status != value) { df_status = value; oldData.status = value; status_changed = true; } }
            }
            #endregion
            #endregion

            #region field names
            #region private field declarations
            private long df_pl_id;
            private string df_pl_name;
            private string df_pl_EnName;
            private long? df_pl_prim_type;
            private long? df_pl_sec_type;
            private long? df_pl_parent;
            private decimal? df_pl_uom_value;
            private long? df_pl_uom_luv_id;
            private long? df_pl_uom_luv_title_id;
            private int? df_status;
            #endregion
            #endregion

            #region Relationships
            /// <summary>
            /// Each element must be a string, since the foreach in DependanciesExist casts every
            /// item to string; a non-string item throws there and ends up in that method's catch.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();
            #endregion

            #region Constructors
            public ClsProductLines() { }
            /// <summary>
            /// Assigning through the property rather than the field marks pl_id_changed on the new
            /// instance.
            /// </summary>
            public ClsProductLines(long pl_id) { this.pl_id = pl_id; }
            #endregion

            #region DependanciesExist
            //Check if we have relationship
            public Boolean DependanciesExist(out Boolean dependancyExists)
            {
                // The return value says whether the checks ran, the out value whether a dependency
                // was found; with an empty relationshipChecks list the loop is skipped and the
                // method returns true with dependancyExists still true.
                dependancyExists = true;
                try
                {
                    foreach (string relationshipCheck in relationshipChecks)
                    {
                        // A false from DataExists stops the scan and is passed on as failure;
                        // otherwise the first check that finds data ends the scan with true, and
                        // if none does, the loop ends with dependancyExists holding the last
                        // check's false.
                        if (!sqlEngine.DataExists(relationshipCheck, out dependancyExists))
                            return false;
                        if (dependancyExists)
                            return true;
                    }
                    return true;
                }
                catch (Exception e)
                {
                    // Errors show a message box when debugMode is set, are rethrown when
                    // debugExceptionsMode is set, and otherwise become a false return.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                    else
                        return false;
                }
            }
            #endregion

            #region table name string
            public override string ToString()
            {
                // Returns the table name, the same one hard-coded into basicQueryString.
                return "productLines";
            }
            #endregion

            #region put flags ( each indicates that has been changed )
            /// <summary>
            /// Each flag is raised by its property setter and cleared by ResetChangesFlags; being
            /// public, callers can also read or set them directly.
            /// </summary>
            public bool pl_id_changed = false;
            public bool pl_name_changed = false;
            public bool pl_EnName_changed = false;
            public bool pl_prim_type_changed = false;
            public bool pl_sec_type_changed = false;
            public bool pl_parent_changed = false;
            public bool pl_uom_value_changed = false;
            public bool pl_uom_luv_id_changed = false;
            public bool pl_uom_luv_title_id_changed = false;
            public bool status_changed = false;
            #endregion

            #region used to record old data
            /// <summary>
            /// Mirror of the last value assigned to each property, used by the setters as the
            /// comparison point for change detection.
            /// </summary>
            OldData oldData = new OldData();
            #endregion

            #region Reset changes flags
            public void ResetChangesFlags()
            {
                pl_id_changed = false;
                pl_name_changed = false;
                pl_EnName_changed = false;
                pl_prim_type_changed = false;
                pl_sec_type_changed = false;
                pl_parent_changed = false;
                pl_uom_value_changed = false;
                pl_uom_luv_id_changed = false;
                pl_uom_luv_title_id_changed = false;
                status_changed = false;
            }
            #endregion

            #region basic query string
            /// <summary>
            /// Default SELECT over the whole table with no WHERE clause; the public setter lets a
            /// caller replace it per instance.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [" + "productLines" + "]";
            public string BasicQueryString
            {
                get
                {
                    return this.basicQueryString;
                }
                set
                {
                    basicQueryString = value;
                }
            }
            #endregion
        }
    }
