/*
 * Holds one branch row's fields, together with per-field changed flags, audit switches and an
 * oldData copy, and checks whether other rows still depend on the branch. The setters shown store
 * the new value in the field and in oldData and raise the field's changed flag. DependanciesExist
 * runs each query in relationshipChecks in turn and stops at the first one that finds data.
 */
namespace AlnoVex
{
    static public partial class ClsValdaren_db1
    {
        #region branch Class

        public partial class ClsBranch
        {
            /// <summary>
            /// Default SELECT for the table, readable and replaceable through BasicQueryString.
            /// </summary>
            string basicQueryString = @"SELECT * FROM [branch]";
            
            #region Private fields

            private long df_br_id;
            private string df_br_name;
            private byte df_br_reposit;
            private byte df_br_active;
            private string df_br_address;
            /// <summary>
            /// These four fields use nullable types, so they can hold no value, unlike the other
            /// fields.
            /// </summary>
            private System.Nullable<long> df_br_phone1;
            private System.Nullable<long> df_br_phone2;
            private System.Nullable<long> df_br_manager;
            private System.Nullable<int> df_br_Computer;
            private int df_br_Seed;

            /// <summary>
            /// Queries run by DependanciesExist. Each entry must be a string, because the loop
            /// casts every item to string.
            /// </summary>
            public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();
            #endregion

            #region Public properties

            /// <summary>
            /// This setter raises the flag on every assignment, even when the value is the same,
            /// and copies the value into oldData.
            /// </summary>
            public long br_id
            {
                set
                {
                    df_br_id = value;
                    oldData.br_id = value;
                    br_id_changed = true;
                }
                get { return df_br_id; }
            }

            public string br_name
            {
                set
                {
                    // Assigning the value already in oldData returns early and leaves the flag as
                    // it is. Because oldData is updated on each real change, setting the same name
                    // twice in a row runs the update only once.
                    if (oldData.br_name == value) return;
                    df_br_name = value;
                    oldData.br_name = value;
                    br_name_changed = true;
                }
                get { return df_br_name; }
            }

            public byte br_reposit
            {
                set
                {
                    df_br_reposit = value;
                    oldData.br_reposit = value;
                    br_reposit_changed = true;
                }
                get { return df_br_reposit; }
            }

            public byte br_active
            {
                set
                {
                    df_br_active = value;
                    oldData.br_active = value;
                    br_active_changed = true;
                }
                get { return df_br_active; }
            }



            #endregion

            #region Constructors And Destructors

            public ClsBranch()
            {
            }

            /// <summary>
            /// Goes through the br_id setter, so the new object starts with br_id_changed set.
            /// </summary>
            public ClsBranch(long br_id)
            {
                this.br_id = br_id;
            }

            /// <summary>
            /// Possible outcomes: false when a query fails; true with dependancyExists true at the
            /// first query that finds data; true with false only when every query ran and found
            /// nothing. With an empty list, the out value stays at its initial true.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                //Initialize
                dependancyExists = true;

                try
                {
                    foreach (string currRelationshipChecks in relationshipChecks)
                    {
                        if (!sqlEngine.DataExists(currRelationshipChecks, out dependancyExists)) return false;
                        if (dependancyExists) return true;
                    }
                    return true;
                }
                catch (System.Exception e)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode) throw e;
                }
                return false;
            }

            #endregion

            public override string ToString()
            {
                return "branch";
            }

            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }

            #region Audit Trail Flags

            //Table (branch) changes flags
            private bool br_id_changed = false;
            private bool br_name_changed = false;
            private bool br_reposit_changed = false;
            private bool br_active_changed = false;
            private bool br_address_changed = false;
            private bool br_phone1_changed = false;
            private bool br_phone2_changed = false;
            private bool br_manager_changed = false;
            private bool br_Computer_changed = false;
            private bool br_Seed_changed = false;

            /// <summary>
            /// Per-field audit switches, all off by default.
            /// </summary>
            private bool audit_br_id = false;
            private bool audit_br_name = false;
            private bool audit_br_reposit = false;
            private bool audit_br_active = false;
            private bool audit_br_address = false;
            private bool audit_br_phone1 = false;
            private bool audit_br_phone2 = false;
            private bool audit_br_manager = false;
            private bool audit_br_Computer = false;
            private bool audit_br_Seed = false;

            private OldData oldData = new OldData();
            #endregion
        }
        #endregion
    }
}
