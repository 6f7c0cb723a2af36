    /*
     * Holds one ItemType_Image row in memory, tracks which of its four columns were assigned, and
     * loads rows from the database into instances. Each property setter writes its backing field,
     * mirrors the value into oldData and raises that column's changed flag. The GetRecord
     * overloads fill objects through these setters, copy each value into oldData, then call
     * ResetChangesFlags so a freshly loaded object reports no changes. The overloads differ in
     * where the row comes from (a caller's open reader, a caller-supplied WHERE condition, or the
     * current itimg_type_id) and in whether they fill this instance or a new one.
     * DependanciesExist runs the SQL strings queued in relationshipChecks through the shared
     * sqlEngine, and each method shows a message box under debugMode and then either rethrows
     * under debugExceptionsMode or returns false.
     */
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using System.Data.SqlClient;

    using GenericDBEngine;

    public static partial class ClsFenmevik
    {
        [Serializable]
        public partial class ClsItemType_Image
        {
            #region Fields

            /// <summary>
            /// Base SELECT for the table, readable and replaceable through BasicQueryString; the
            /// GetRecord overloads below build their own SELECT text instead of reading this field.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [ItemType_Image]";

            // instance of old data
            ClsItemType_Image.OldData oldData = new ClsItemType_Image.OldData();

            // data fields for properties
            private long df_itimg_type_id = 0;
            /// <summary>
            /// Nullable backing fields stay null until set; GetRecord also writes null here when
            /// the column holds DBNull, so after a load null stands for a database NULL.
            /// </summary>
            private string df_itimg_image_url = null;
            private byte? df_itimg_image_uploaded = null;
            private byte? df_itimg_status = null;

            // array list for checking if some dependencies exist
            public ArrayList relationshipChecks = new ArrayList();

            // flags for changed fields
            public bool itimg_type_id_changed = false;
            /// <summary>
            /// Flags are raised by the property setters and cleared only by ResetChangesFlags; once
            /// raised they stay true across further assignments until that call.
            /// </summary>
            public bool itimg_image_url_changed = false;
            public bool itimg_image_uploaded_changed = false;
            public bool itimg_status_changed = false;

            /// <summary>
            /// Constructor of the class.
            /// </summary>
            public ClsItemType_Image()
            {
            }
            /// <summary>
            /// Constructor of the class.
            /// </summary>
            public ClsItemType_Image(long itimg_type_id)
            {
                // Assigns through the property rather than the backing field, so an object built
                // this way starts with itimg_type_id_changed already true.
                this.itimg_type_id = itimg_type_id;
            }

            #endregion

            #region Misc Public Functions

            /// <summary>
            /// Function returns true or false if dependancies exist based on the relationship checks.
            /// </summary>
            /// <param name="dependancyExists">Out parameter to indicate whether or not a dependancy exists</param>
            /// <returns>Returns a value, true if successful and false otherwise</returns>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;

                try
                {
                    // Each entry is a SQL string run through the shared sqlEngine; the loop stops
                    // at the first statement whose query reports data, so later checks are skipped
                    // once a dependency is found. An entry that is not a string makes the foreach
                    // cast throw, which lands in the catch below.
                    foreach (string statment in relationshipChecks)
                    {
                        // A false return from DataExists means the query itself failed, and the
                        // method reports that as false whatever dependancyExists holds.
                        if (!ClsFenmevik.sqlEngine.DataExists(statment, out dependancyExists))
                            return false;
                        if (dependancyExists)
                            return true;
                    }

                    // When at least one check ran and none reported data, dependancyExists holds
                    // false at this point.
                    return true;
                }
                catch (Exception ex)
                {
                    // debugMode only adds a message box; whether the error escapes the method is
                    // decided separately by debugExceptionsMode.
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                    {
                        throw ex;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            /// <summary>
            /// Returns a string representation of the ItemType_Image.
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                // Returns the fixed table name, not any field values, so every instance prints the
                // same text.
                return ("ItemType_Image");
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
            /// Unlike the other setters, this one does not compare with oldData, so every
            /// assignment raises the flag, even when it repeats the current value.
            /// </summary>
            public long itimg_type_id
            {
                get
                {
                    return df_itimg_type_id;
                }
                set
                {
                    df_itimg_type_id = value;

                    oldData.itimg_type_id = value;
                    itimg_type_id_changed = true;
                }
            }

            public string itimg_image_url
            {
                get
                {
                    return df_itimg_image_url;
                }
                set
                {
                    // oldData is overwritten on every accepted assignment, so it tracks the last
                    // value assigned rather than the last loaded one; assigning the same string
                    // twice raises the flag only on the first assignment.
                    if (oldData.itimg_image_url != value)
                    {
                        df_itimg_image_url = value;

                        oldData.itimg_image_url = value;
                        itimg_image_url_changed = true;
                    }
                }
            }

            public byte? itimg_image_uploaded
            {
                get
                {
                    return df_itimg_image_uploaded;
                }
                set
                {
                    // Lifted nullable comparison: null equals null and a value never equals null,
                    // so going from 1 to null or from null to 1 both count as a change.
                    if (!(oldData.itimg_image_uploaded == value))
                    {
                        df_itimg_image_uploaded = value;

                        oldData.itimg_image_uploaded = value;
                        itimg_image_uploaded_changed = true;
                    }
                }
            }

            public byte? itimg_status
            {
                get
                {
                    return df_itimg_status;
                }
                set
                {
                    // Same nullable comparison as itimg_image_uploaded; an unchanged value leaves
                    // field, oldData and flag as they were.
                    if (!(oldData.itimg_status == value))
                    {
                        df_itimg_status = value;

                        oldData.itimg_status = value;
                        itimg_status_changed = true;
                    }
                }
            }

            #endregion

            #region Basic Parameter Based Sql Functions (for external use)

            /// <summary>
            /// Clears all four flags without touching field values or oldData; the GetRecord
            /// overloads call it last so a loaded object reports no pending changes.
            /// </summary>
            public void ResetChangesFlags()
            {
                itimg_type_id_changed = false;
                itimg_image_url_changed = false;
                itimg_image_uploaded_changed = false;
                itimg_status_changed = false;
            }

            #region GetRecord Function

            /// <summary>
            /// Gets a record from the ItemType_Image using the given DataReader.
            /// </summary>
            /// <returns>Returns a value, true if successful and false otherwise</returns>
            public bool GetRecord(SqlDataReader dr, out ClsItemType_Image ItemType_Image)
            {
                // A new object is created up front; it is replaced by null when the reader has no
                // row or when an error is swallowed.
                ItemType_Image = new ClsItemType_Image();

                try
                {
                    // Reads at most one row from the caller's reader and does not close it, so the
                    // caller keeps ownership and can call again to take the next row.
                    if (dr.Read())
                    {
                        // DBNull maps to 0 for the key and null for the other columns; non-null
                        // values go through ToString and are then parsed, so a database value 12
                        // becomes the text "12" and then 12L.
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_type_id]))
                        {
                            ItemType_Image.itimg_type_id = Convert.ToInt64(dr[Column_Names.itimg_type_id].ToString());
                        }
                        else
                            ItemType_Image.itimg_type_id = 0;
                        // The setter has already mirrored the value into oldData; this repeats the
                        // copy explicitly once the value is final.
                        ItemType_Image.oldData.itimg_type_id = ItemType_Image.itimg_type_id;
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_image_url]))
                        {
                            ItemType_Image.itimg_image_url = Convert.ToString(dr[Column_Names.itimg_image_url].ToString());
                        }
                        else
                            ItemType_Image.itimg_image_url = null;
                        ItemType_Image.oldData.itimg_image_url = ItemType_Image.itimg_image_url;
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_image_uploaded]))
                        {
                            // Convert.ToByte only accepts 0 through 255 after parsing; a column
                            // value such as 300 throws OverflowException and the whole call goes
                            // to the catch.
                            ItemType_Image.itimg_image_uploaded = Convert.ToByte(dr[Column_Names.itimg_image_uploaded].ToString());
                        }
                        else
                            ItemType_Image.itimg_image_uploaded = null;
                        ItemType_Image.oldData.itimg_image_uploaded = ItemType_Image.itimg_image_uploaded;
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_status]))
                        {
                            ItemType_Image.itimg_status = Convert.ToByte(dr[Column_Names.itimg_status].ToString());
                        }
                        else
                            ItemType_Image.itimg_status = null;
                        ItemType_Image.oldData.itimg_status = ItemType_Image.itimg_status;

                        // Reset Changes
                        ItemType_Image.ResetChangesFlags();
                    }
                    else
                        ItemType_Image = null;

                    // Returns true both when a row was loaded and when the reader had no row left;
                    // callers tell the two apart by checking the out value for null.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                    {
                        throw ex;
                    }
                    else
                    {
                        ItemType_Image = null;
                        return false;
                    }
                }
            }
            /// <summary>
            /// Gets a record from the ItemType_Image using the given condition.
            /// </summary>
            /// <param name="condition">Condition string</param>
            /// <returns>Returns a value, true if successful and false otherwise</returns>
            public bool GetRecord(string condition, out ClsItemType_Image ItemType_Image)
            {
                string mstrSQL;
                // The condition is appended verbatim after WHERE, so it must be a complete SQL
                // predicate: "itimg_status=1" gives SELECT * FROM [ItemType_Image] WHERE
                // itimg_status=1. Only the first returned row is used.
                mstrSQL = "SELECT * FROM [ItemType_Image]";
                mstrSQL += " WHERE " + condition;
                ItemType_Image = new ClsItemType_Image();

                GenericDBEngine.SqlEngine engine;
                SqlDataReader dr;

                // Opens its own SqlEngine from ClsFenmevik.connectionString rather than using the
                // shared ClsFenmevik.sqlEngine.
                try
                {
                    // Create a new SqlEngine object from the connection string
                    engine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);

                    // Query the database
                    if (!engine.ReadData(mstrSQL, out dr))
                        throw new Exception("Error in Get function");

                    // Read the SqlDataReader record and fill an class
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_type_id]))
                        {
                            ItemType_Image.itimg_type_id = Convert.ToInt64(dr[Column_Names.itimg_type_id].ToString());
                        }
                        else
                            ItemType_Image.itimg_type_id = 0;
                        ItemType_Image.oldData.itimg_type_id = ItemType_Image.itimg_type_id;
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_image_url]))
                        {
                            ItemType_Image.itimg_image_url = Convert.ToString(dr[Column_Names.itimg_image_url].ToString());
                        }
                        else
                            ItemType_Image.itimg_image_url = null;
                        ItemType_Image.oldData.itimg_image_url = ItemType_Image.itimg_image_url;
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_image_uploaded]))
                        {
                            ItemType_Image.itimg_image_uploaded = Convert.ToByte(dr[Column_Names.itimg_image_uploaded].ToString());
                        }
                        else
                            ItemType_Image.itimg_image_uploaded = null;
                        ItemType_Image.oldData.itimg_image_uploaded = ItemType_Image.itimg_image_uploaded;
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_status]))
                        {
                            ItemType_Image.itimg_status = Convert.ToByte(dr[Column_Names.itimg_status].ToString());
                        }
                        else
                            ItemType_Image.itimg_status = null;
                        ItemType_Image.oldData.itimg_status = ItemType_Image.itimg_status;

                        // Reset Changes
                        ItemType_Image.ResetChangesFlags();
                    }
                    else
                        ItemType_Image = null;

                    dr.Close(); // Always close the SqlDataReader object ASAP to release database resources
                    // As with the reader overload, true with a null out value means no row matched
                    // the condition.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                    {
                        throw ex;
                    }
                    else
                    {
                        ItemType_Image = null;
                        return false;
                    }
                }
            }
            /// <summary>
            /// Gets a record from the ItemType_Image using the current data fields.
            /// </summary>
            /// <returns>Returns a value, true if successful and false otherwise</returns>
            public bool GetRecord()
            {
                string mstrCondition;
                mstrCondition = " WHERE ";
                // For key 5 this builds " WHERE itimg_type_id='5' AND ", and the Substring drops
                // the last five characters " AND " to leave " WHERE itimg_type_id='5'"; the key is
                // compared as quoted text.
                mstrCondition += "itimg_type_id='" + df_itimg_type_id.ToString() + "' AND ";
                mstrCondition = mstrCondition.Substring(0, mstrCondition.Length - 5);

                string mstrSQL;
                // Uses only the current backing key, so itimg_type_id must be set first; with the
                // default 0 the query looks for key 0.
                mstrSQL = "SELECT * FROM [ItemType_Image]" + mstrCondition;

                GenericDBEngine.SqlEngine engine;
                SqlDataReader dr;

                try
                {
                    // Create a new SqlEngine object from the connection string
                    engine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);

                    // Query the database
                    if (!engine.ReadData(mstrSQL, out dr))
                        throw new Exception("Error in Get function");

                    // Read the SqlDataReader record and fill an class
                    if (dr.Read())
                    {
                        // Fills this instance in place through its own setters, overwriting any
                        // unsaved values in all four fields before the flags are cleared.
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_type_id]))
                        {
                            itimg_type_id = Convert.ToInt64(dr[Column_Names.itimg_type_id].ToString());
                        }
                        else
                            itimg_type_id = 0;
                        oldData.itimg_type_id = itimg_type_id;
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_image_url]))
                        {
                            itimg_image_url = Convert.ToString(dr[Column_Names.itimg_image_url].ToString());
                        }
                        else
                            itimg_image_url = null;
                        oldData.itimg_image_url = itimg_image_url;
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_image_uploaded]))
                        {
                            itimg_image_uploaded = Convert.ToByte(dr[Column_Names.itimg_image_uploaded].ToString());
                        }
                        else
                            itimg_image_uploaded = null;
                        oldData.itimg_image_uploaded = itimg_image_uploaded;
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_status]))
                        {
                            itimg_status = Convert.ToByte(dr[Column_Names.itimg_status].ToString());
                        }
                        else
                            itimg_status = null;
                        oldData.itimg_status = itimg_status;

                        // Reset Changes
                        ResetChangesFlags();
                    }
                    else
                    {
                        // Closes the reader before throwing because the throw skips the Close
                        // further down; the catch then turns a missing row into false unless
                        // debugExceptionsMode rethrows.
                        dr.Close();
                        throw new Exception("Record not found");
                    }

                    dr.Close(); // Always close the SqlDataReader object ASAP to release database resources
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                    {
                        throw ex;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            /// <summary>
            /// Gets a record from the ItemType_Image using the given primary key.
            /// </summary>
            /// <returns>Returns a value, true if successful and false otherwise</returns>
            public bool GetRecord(out ClsItemType_Image ItemType_Image)
            {
                string mstrCondition;
                mstrCondition = " WHERE ";
                mstrCondition += "itimg_type_id='" + df_itimg_type_id.ToString() + "' AND ";
                mstrCondition = mstrCondition.Substring(0, mstrCondition.Length - 5);
                // The new object is built with the key, which raises its key flag;
                // ResetChangesFlags clears it after a successful read, and when no row matches the
                // object is dropped and the out value becomes null.
                ItemType_Image = new ClsItemType_Image(df_itimg_type_id);
                string mstrSQL;
                mstrSQL = "SELECT * FROM [ItemType_Image]" + mstrCondition;

                GenericDBEngine.SqlEngine engine;
                SqlDataReader dr;

                try
                {
                    // Create a new SqlEngine object from the connection string
                    engine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);

                    // Query the database
                    if (!engine.ReadData(mstrSQL, out dr))
                        throw new Exception("Error in Get function");

                    // Read the SqlDataReader record and fill an class
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_type_id]))
                        {
                            ItemType_Image.itimg_type_id = Convert.ToInt64(dr[Column_Names.itimg_type_id].ToString());
                        }
                        else
                            ItemType_Image.itimg_type_id = 0;
                        ItemType_Image.oldData.itimg_type_id = ItemType_Image.itimg_type_id;
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_image_url]))
                        {
                            ItemType_Image.itimg_image_url = Convert.ToString(dr[Column_Names.itimg_image_url].ToString());
                        }
                        else
                            ItemType_Image.itimg_image_url = null;
                        ItemType_Image.oldData.itimg_image_url = ItemType_Image.itimg_image_url;
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_image_uploaded]))
                        {
                            ItemType_Image.itimg_image_uploaded = Convert.ToByte(dr[Column_Names.itimg_image_uploaded].ToString());
                        }
                        else
                            ItemType_Image.itimg_image_uploaded = null;
                        ItemType_Image.oldData.itimg_image_uploaded = ItemType_Image.itimg_image_uploaded;
                        if (!Convert.IsDBNull(dr[Column_Names.itimg_status]))
                        {
                            ItemType_Image.itimg_status = Convert.ToByte(dr[Column_Names.itimg_status].ToString());
                        }
                        else
                            ItemType_Image.itimg_status = null;
                        ItemType_Image.oldData.itimg_status = ItemType_Image.itimg_status;

                        // Reset Changes
                        ItemType_Image.ResetChangesFlags();
                    }
                    else
                        ItemType_Image = null;

                    dr.Close(); // Always close the SqlDataReader object ASAP to release database resources
                    // Returns true with a null out value when no row matched, whereas GetRecord()
                    // reports a missing row as false.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                    {
                        throw ex;
                    }
                    else
                    {
                        ItemType_Image = null;
                        return false;
                    }
                }
            }

            #endregion

            #endregion
        }
    }
