    /*
     * Saves changes to one Item_Type row and reads Item_Type rows into objects. Column_Names
     * supplies the column strings used both as reader indexers and as the image parameter's source
     * column, and OldData holds the values last loaded or written. UpdateSqlCommands and
     * DeleteSqlCommands only append SQL text to a transactions list and a matching argument list
     * to parameters, while Update executes at once through the shared sqlEngine. Both update paths
     * write only columns whose changed flag is set, then copy current values into oldData and
     * clear the flags. Replication calls follow only when both ClsFenmevik.replicationActive and
     * this class's replicationActive are true, and the static Functions class loads one or many
     * rows, decoding the image column into an Image.
     */
    using System;
    using System.IO;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Collections;
    using System.Windows.Forms;
    using System.Data.SqlClient;

    using GenericDBEngine;

    public static partial class ClsFenmevik
    {
        /// <summary>
        /// class  ClsItem_Type.
        /// </summary>
        public partial class ClsItem_Type
        {
            #region Static Settings

            /// <summary>
            /// Replicate functions calls
            /// </summary>
            public static bool replicationActive = true;

            /// <summary>
            /// Static class for column names in string format.
            /// </summary>
            public static class Column_Names
            {
                /// <summary>
                /// Returns the column name "type_id" in string format.
                /// </summary>
                public static string type_id
                {
                    // Each name is returned as a fixed string; the reader lookups in Functions
                    // index by these, so a renamed column has to be changed here to keep loading
                    // working.
                    get
                    {
                        return "type_id";
                    }
                }
                /// <summary>
                /// Returns the column name "type" in string format.
                /// </summary>
                public static string type
                {
                    get
                    {
                        return "type";
                    }
                }
                /// <summary>
                /// Returns the column name "type_EnName" in string format.
                /// </summary>
                public static string type_EnName
                {
                    get
                    {
                        return "type_EnName";
                    }
                }
                /// <summary>
                /// Returns the column name "Type_Parent" in string format.
                /// </summary>
                public static string Type_Parent
                {
                    // Keeps the capital T used by the Type_Parent property and column.
                    get
                    {
                        return "Type_Parent";
                    }
                }
                /// <summary>
                /// Returns the column name "type_image" in string format.
                /// </summary>
                public static string type_image
                {
                    // Besides indexing the reader, type_image is passed as the SqlParameter source
                    // column when the image is written.
                    get
                    {
                        return "type_image";
                    }
                }
                /// <summary>
                /// Returns the column name "type_order" in string format.
                /// </summary>
                public static string type_order
                {
                    get
                    {
                        return "type_order";
                    }
                }
            }

            #endregion

            #region Fields

            // class which encapsulates old data
            /// <summary>
            /// Class's old field values.
            /// </summary>
            [Serializable]
            class OldData
            {
                /// <summary>
                /// Field types mirror the properties: nullable long and int for Type_Parent and
                /// type_order, and an Image reference for type_image. The update methods assign
                /// type_image by reference, so oldData.type_image points at the same Image object
                /// as the property.
                /// </summary>
                public string type = null;
                public string type_EnName = null;
                public Image type_image = null;
                public long type_id = 0;
                public long? Type_Parent = null;
                public int? type_order = null;
            }

            #endregion

            #region Sql Commands (for transactions)

            /// <summary>
            /// Returns a sql delete string for the current primary key
            /// </summary>
            /// <param name="transactions">Sql command strings to be added too</param>
            /// <param name="parameters">Arguments for the sql command strings to be added too</param>
            /// <returns>Returns a value, true if successful and false otherwise</returns>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // For key 7 this builds "DELETE FROM [Item_Type] WHERE type_id='7' AND " and trims
                // the last five characters so the text ends at the quoted key.
                string mstrSQL = "DELETE FROM [Item_Type] WHERE type_id='" + type_id.ToString() + "' AND ";
                mstrSQL = mstrSQL.Substring(0, mstrSQL.Length - 5);

                try
                {
                    // Each SQL string in transactions has its argument list at the same index in
                    // parameters; the delete needs no arguments, so an empty list keeps the two
                    // lists aligned.
                    transactions.Add(mstrSQL);
                    parameters.Add(new ArrayList());

                    // Replication runs only when both the program-wide flag and this class's flag
                    // are true, and it is passed the same lists by ref so its entries follow the
                    // delete.
                    if (ClsFenmevik.replicationActive)
                        if (replicationActive)
                            ReplicateSqlCommands(mstrSQL, ref transactions, ref parameters);

                    // Nothing is executed here; the row is deleted only when the caller runs the
                    // collected transactions.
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
            /// Returns a sql update string for the current primary key
            /// </summary>
            /// <param name="transactions">Sql command strings to be added too</param>
            /// <param name="parameters">Arguments for the sql command strings to be added too</param>
            /// <returns>Returns a value, true if successful and false otherwise</returns>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // args stays empty unless type_image changed, and that emptiness later chooses
                // between the two replication overloads.
                string mstrSQL = "UPDATE [Item_Type] SET ";

                SqlParameter parambinary;
                ArrayList args = new ArrayList();
                MemoryStream memstream = new MemoryStream();
                byte[] byteArray;

                try
                {
                    // temp1 collects one "column=value," fragment per changed column in fixed
                    // order; unchanged columns are left out, so the statement writes only what was
                    // assigned since the last load or save.
                    string temp1 = "";
                    if (type_id_changed)
                    {
                        // Numbers are also written as quoted N'' literals: type_id 7 becomes
                        // type_id=N'7', and SQL Server converts the text to the column type.
                        temp1 += "type_id=N'" + df_type_id.ToString() + "',";
                    }
                    if (type_changed)
                    {
                        if (df_type == null) // check for null (material type and Interface)
                        {
                            temp1 += "type=null,";
                        }
                        else
                        {
                            // Single quotes are doubled so the text stays one literal: Men's
                            // becomes type=N'Men''s'.
                            temp1 += "type=N'" + df_type.Replace("'", "''") + "',";
                        }
                    }
                    if (type_EnName_changed)
                    {
                        if (df_type_EnName == null) // check for null (material type and Interface)
                        {
                            temp1 += "type_EnName=null,";
                        }
                        else
                        {
                            temp1 += "type_EnName=N'" + df_type_EnName.Replace("'", "''") + "',";
                        }
                    }
                    if (Type_Parent_changed)
                    {
                        // A null Type_Parent is written as SQL null; otherwise its number goes in
                        // as a quoted literal.
                        if (!df_Type_Parent.HasValue)
                        {
                            temp1 += "Type_Parent=null,";
                        }
                        else
                        {
                            temp1 += "Type_Parent=N'" + df_Type_Parent.ToString() + "',";
                        }
                    }
                    if (type_image_changed)
                    {
                        // The image is sent as a parameter named from the key, @img_7 for key 7,
                        // rather than inlined in the SQL text.
                        temp1 += "type_image=@img_" + type_id.ToString() + ",";

                        // A null image leaves the stream empty, so the parameter value becomes a
                        // zero-length byte array rather than DBNull.
                        if (type_image != null)
                            type_image.Save(memstream, System.Drawing.Imaging.ImageFormat.Bmp);

                        // A non-null image is re-encoded as BMP whatever format it was loaded in,
                        // and these are the bytes stored.
                        byteArray = memstream.ToArray();

                        // The parameter size is the byte count and its source column is
                        // type_image; it goes into args, which is appended to parameters next to
                        // the SQL.
                        parambinary = new SqlParameter("@img_" + type_id.ToString(), System.Data.SqlDbType.Image, byteArray.Length, Column_Names.type_image);
                        parambinary.Value = byteArray;
                        args.Add(parambinary);
                    }
                    if (type_order_changed)
                    {
                        if (!df_type_order.HasValue)
                        {
                            temp1 += "type_order=null,";
                        }
                        else
                        {
                            // type_order also goes as a quoted literal, so 3 becomes
                            // type_order=N'3'.
                            temp1 += "type_order=N'" + df_type_order.ToString() + "',";
                        }
                    }
                    // When no flag is set, this returns true with nothing appended, and oldData
                    // and the flags are left untouched.
                    if (temp1 == "")
                    {
                        return true;
                    }
                    mstrSQL += temp1;

                    // Drops the comma after the last fragment, so "SET type=N'A',type_order=N'3',"
                    // ends at N'3'.
                    if (mstrSQL[mstrSQL.Length - 1] == ',')
                        mstrSQL = mstrSQL.Substring(0, mstrSQL.Length - 1);

                    // build the WHERE clause
                    string temp = " WHERE ";

                    // The WHERE clause uses the current key field, built with the same
                    // trailing-AND trim as the delete.
                    temp += "type_id='" + df_type_id.ToString() + "' AND ";
                    temp = temp.Substring(0, temp.Length - 5);
                    mstrSQL += temp;

                    // SQL and its argument list are appended together so their indexes stay
                    // matched.
                    transactions.Add(mstrSQL);
                    parameters.Add(args);

                    // Update Old Data
                    oldData.type_id = type_id;
                    // Old data and flags are updated when the command is queued, not when the
                    // transaction runs, so if the caller's transaction later fails this object no
                    // longer reports the change.
                    oldData.type = type;
                    oldData.type_EnName = type_EnName;
                    oldData.Type_Parent = Type_Parent;
                    oldData.type_image = type_image;
                    oldData.type_order = type_order;

                    // Reset Flags
                    ResetChangesFlags();

                    // When an image parameter exists, the replication overload that also takes
                    // args is called.
                    if (ClsFenmevik.replicationActive)
                        if (replicationActive)
                            if (args.Count == 0)
                                ReplicateSqlCommands(mstrSQL, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(mstrSQL, args, ref transactions, ref parameters);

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

            #endregion

            #region Basic Sql Functions (non-transaction)

            /// <summary>
            /// Updates a record in the Item_Type using the current primary key
            /// </summary>
            /// <returns>Returns a value, true if successful and false otherwise</returns>
            public bool Update()
            {
                // Builds the same SET and WHERE text as UpdateSqlCommands but executes it
                // immediately on the shared ClsFenmevik.sqlEngine.
                string mstrSQL = "UPDATE [Item_Type] SET ";

                SqlParameter parambinary;
                ArrayList args = new ArrayList();
                MemoryStream memstream = new MemoryStream();
                byte[] byteArray;

                try
                {
                    string temp1 = "";
                    if (type_id_changed)
                    {
                        temp1 += "type_id=N'" + df_type_id.ToString() + "',";
                    }
                    if (type_changed)
                    {
                        if (df_type == null) // check for null (material type and Interface)
                        {
                            temp1 += "type=null,";
                        }
                        else
                        {
                            temp1 += "type=N'" + df_type.Replace("'", "''") + "',";
                        }
                    }
                    if (type_EnName_changed)
                    {
                        if (df_type_EnName == null) // check for null (material type and Interface)
                        {
                            temp1 += "type_EnName=null,";
                        }
                        else
                        {
                            temp1 += "type_EnName=N'" + df_type_EnName.Replace("'", "''") + "',";
                        }
                    }
                    if (Type_Parent_changed)
                    {
                        if (!df_Type_Parent.HasValue)
                        {
                            temp1 += "Type_Parent=null,";
                        }
                        else
                        {
                            temp1 += "Type_Parent=N'" + df_Type_Parent.ToString() + "',";
                        }
                    }
                    if (type_image_changed)
                    {
                        temp1 += "type_image=@img_" + type_id.ToString() + ",";

                        if (type_image != null)
                            type_image.Save(memstream, System.Drawing.Imaging.ImageFormat.Bmp);

                        byteArray = memstream.ToArray();

                        parambinary = new SqlParameter("@img_" + type_id.ToString(), System.Data.SqlDbType.Image, byteArray.Length, Column_Names.type_image);
                        parambinary.Value = byteArray;
                        args.Add(parambinary);
                    }
                    if (type_order_changed)
                    {
                        if (!df_type_order.HasValue)
                        {
                            temp1 += "type_order=null,";
                        }
                        else
                        {
                            temp1 += "type_order=N'" + df_type_order.ToString() + "',";
                        }
                    }
                    // Returns without touching the database when no column is flagged.
                    if (temp1 == "")
                    {
                        return true;
                    }
                    mstrSQL += temp1;

                    // Same trailing-comma trim as in UpdateSqlCommands.
                    if (mstrSQL[mstrSQL.Length - 1] == ',')  mstrSQL = mstrSQL.Substring(0, mstrSQL.Length - 1);

                    // build the WHERE clause
                    string temp = " WHERE ";

                    temp += "type_id='" + df_type_id.ToString() + "' AND ";
                    temp = temp.Substring(0, temp.Length - 5);
                    mstrSQL += temp;

                    // The overload with arguments is used only when the image parameter was added,
                    // so other updates run as text-only commands.
                    if (args.Count == 0)
                    {
                        // A false result is turned into an exception so it reaches the common
                        // catch; oldData and the flags below are then not updated.
                        if (!ClsFenmevik.sqlEngine.NonQueryCommand(mstrSQL))
                            throw new Exception("Error in Update function");
                    }
                    else
                    {
                        if (!ClsFenmevik.sqlEngine.NonQueryCommand(mstrSQL, args))
                            throw new Exception("Error in Update function");
                    }

                    // Update Old Data
                    oldData.type_id = type_id;
                    // Reached only after the command succeeded, so here the snapshot is taken
                    // after the write rather than when it is queued.
                    oldData.type = type;
                    oldData.type_EnName = type_EnName;
                    oldData.Type_Parent = Type_Parent;
                    oldData.type_image = type_image;
                    oldData.type_order = type_order;

                    // Reset Flags
                    ResetChangesFlags();

                    // Replication follows the successful local write and uses the same SQL and
                    // arguments.
                    if (ClsFenmevik.replicationActive)
                        if (replicationActive)
                            if (args.Count == 0)
                                Replicate(mstrSQL);
                            else
                                Replicate(mstrSQL, args);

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

            #endregion

            #region Parameter Search Functions

            /// <summary>
            /// Static functions of the class.
            /// </summary>
            public static class Functions
            {
                /// <summary>
                /// Gets a record from the Item_Type using the given condition.
                /// </summary>
                /// <param name="condition">Condition string</param>
                /// <returns>Returns a value, true if successful and false otherwise</returns>
                public static bool GetRecord(string condition, out ClsItem_Type Item_Type)
                {
                    // The object starts with default fields; the setters used below raise its
                    // flags, and the ResetChangesFlags call after the row clears them.
                    Item_Type = new ClsItem_Type();

                    string mstrSQL = "SELECT * FROM [Item_Type]";
                    // The condition is appended verbatim after WHERE, and only the first matching
                    // row is read.
                    mstrSQL += " WHERE " + condition;

                    GenericDBEngine.SqlEngine engine;
                    SqlDataReader dr;

                    // Opens a new SqlEngine from the connection string for this call, whereas
                    // GetRecords and GetAll use the shared sqlEngine.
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
                            // DBNull maps to 0 for type_id and to null for the other columns;
                            // other values are parsed from their text form, type_id and
                            // Type_Parent as Int64 and type_order as Int32.
                            if (!Convert.IsDBNull(dr[Column_Names.type_id]))
                            {
                                Item_Type.type_id = Convert.ToInt64(dr[Column_Names.type_id].ToString());
                            }
                            else
                                Item_Type.type_id = 0;
                            Item_Type.oldData.type_id = Item_Type.type_id;
                            if (!Convert.IsDBNull(dr[Column_Names.type]))
                            {
                                Item_Type.type = Convert.ToString(dr[Column_Names.type].ToString());
                            }
                            else
                                Item_Type.type = null;
                            Item_Type.oldData.type = Item_Type.type;
                            if (!Convert.IsDBNull(dr[Column_Names.type_EnName]))
                            {
                                Item_Type.type_EnName = Convert.ToString(dr[Column_Names.type_EnName].ToString());
                            }
                            else
                                Item_Type.type_EnName = null;
                            Item_Type.oldData.type_EnName = Item_Type.type_EnName;
                            if (!Convert.IsDBNull(dr[Column_Names.Type_Parent]))
                            {
                                Item_Type.Type_Parent = Convert.ToInt64(dr[Column_Names.Type_Parent].ToString());
                            }
                            else
                                Item_Type.Type_Parent = null;
                            Item_Type.oldData.Type_Parent = Item_Type.Type_Parent;
                            if (!Convert.IsDBNull(dr[Column_Names.type_image]))
                            {
                                try
                                {
                                    // The column holds raw image bytes decoded with
                                    // Image.FromStream; bytes that are not a readable image raise
                                    // ArgumentException, which leaves type_image null instead of
                                    // failing the whole load.
                                    Item_Type.type_image = Image.FromStream(new MemoryStream((byte[])dr[Column_Names.type_image]));
                                }
                                catch (ArgumentException)
                                {
                                    Item_Type.type_image = null;
                                    Item_Type.oldData.type_image = null;
                                }
                            }
                            else
                                Item_Type.type_image = null;
                            // Copies whatever the property ended with, which is null after a
                            // decode failure, so it agrees with the null set in the catch.
                            Item_Type.oldData.type_image = Item_Type.type_image;
                            if (!Convert.IsDBNull(dr[Column_Names.type_order]))
                            {
                                // A type_order outside Int32 range throws OverflowException and
                                // the call fails through the outer catch.
                                Item_Type.type_order = Convert.ToInt32(dr[Column_Names.type_order].ToString());
                            }
                            else
                                Item_Type.type_order = null;
                            Item_Type.oldData.type_order = Item_Type.type_order;

                            // Reset Flags
                            Item_Type.ResetChangesFlags();
                        }
                        else
                            Item_Type = null;

                        dr.Close();

                        // true with a null out value means no row matched the condition.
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
                            Item_Type = null;
                            return false;
                        }
                    }
                }
                /// <summary>
                /// Gets the records from the Item_Type matching the given condition.
                /// </summary>
                /// <param name="condition">Condition string</param>
                /// <returns>Returns a value, true if successful and false otherwise</returns>
                public static bool GetRecords(string condition, out ArrayList Item_TypeRecords)
                {
                    // The list is assigned before querying, so on failure the caller gets false
                    // together with any records read before the error.
                    Item_TypeRecords = new ArrayList();

                    ClsItem_Type Item_Type;
                    string mstrSQL = "SELECT * FROM [Item_Type]";
                    mstrSQL += " WHERE " + condition;

                    SqlDataReader dr;

                    try
                    {
                        // Uses the shared ClsFenmevik.sqlEngine instead of opening a new engine
                        // per call.
                        if (!ClsFenmevik.sqlEngine.ReadData(mstrSQL, out dr))
                            throw new Exception("Error in Get function");

                        // Reads every row; each gets its own object, filled and flag-cleared as in
                        // GetRecord, and objects are added in reader order.
                        while (dr.Read())
                        {
                            Item_Type = new ClsItem_Type();

                            if (!Convert.IsDBNull(dr[Column_Names.type_id]))
                            {
                                Item_Type.type_id = Convert.ToInt64(dr[Column_Names.type_id].ToString());
                            }
                            else
                                Item_Type.type_id = 0;
                            Item_Type.oldData.type_id = Item_Type.type_id;
                            if (!Convert.IsDBNull(dr[Column_Names.type]))
                            {
                                Item_Type.type = Convert.ToString(dr[Column_Names.type].ToString());
                            }
                            else
                                Item_Type.type = null;
                            Item_Type.oldData.type = Item_Type.type;
                            if (!Convert.IsDBNull(dr[Column_Names.type_EnName]))
                            {
                                Item_Type.type_EnName = Convert.ToString(dr[Column_Names.type_EnName].ToString());
                            }
                            else
                                Item_Type.type_EnName = null;
                            Item_Type.oldData.type_EnName = Item_Type.type_EnName;
                            if (!Convert.IsDBNull(dr[Column_Names.Type_Parent]))
                            {
                                Item_Type.Type_Parent = Convert.ToInt64(dr[Column_Names.Type_Parent].ToString());
                            }
                            else
                                Item_Type.Type_Parent = null;
                            Item_Type.oldData.Type_Parent = Item_Type.Type_Parent;
                            if (!Convert.IsDBNull(dr[Column_Names.type_image]))
                            {
                                try
                                {
                                    Item_Type.type_image = Image.FromStream(new MemoryStream((byte[])dr[Column_Names.type_image]));
                                }
                                catch (ArgumentException)
                                {
                                    Item_Type.type_image = null;
                                    Item_Type.oldData.type_image = null;
                                }
                            }
                            else
                                Item_Type.type_image = null;
                            Item_Type.oldData.type_image = Item_Type.type_image;
                            if (!Convert.IsDBNull(dr[Column_Names.type_order]))
                            {
                                Item_Type.type_order = Convert.ToInt32(dr[Column_Names.type_order].ToString());
                            }
                            else
                                Item_Type.type_order = null;
                            Item_Type.oldData.type_order = Item_Type.type_order;

                            // Reset Flags
                            Item_Type.ResetChangesFlags();

                            // A record is added only after its row is fully converted, so a
                            // conversion error never leaves a half-filled object in the list.
                            Item_TypeRecords.Add(Item_Type);
                        }

                        dr.Close();

                        // No matching rows gives true and an empty list, not null.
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
                /// Gets all records from the Item_Type.
                /// </summary>
                /// <returns>Returns a value, true if successful and false otherwise</returns>
                public static bool GetAll(out ArrayList Item_TypeRecords)
                {
                    // Same row loop as GetRecords but with no WHERE clause, so the whole table is
                    // read into memory.
                    Item_TypeRecords = new ArrayList();

                    ClsItem_Type Item_Type;
                    string mstrSQL = "SELECT * FROM [Item_Type]";

                    SqlDataReader dr;

                    try
                    {
                        // Like GetRecords, this goes through the shared sqlEngine.
                        if (!ClsFenmevik.sqlEngine.ReadData(mstrSQL, out dr))
                            throw new Exception("Error in Get function");

                        while (dr.Read())
                        {
                            Item_Type = new ClsItem_Type();

                            if (!Convert.IsDBNull(dr[Column_Names.type_id]))
                            {
                                Item_Type.type_id = Convert.ToInt64(dr[Column_Names.type_id].ToString());
                            }
                            else
                                Item_Type.type_id = 0;
                            Item_Type.oldData.type_id = Item_Type.type_id;
                            if (!Convert.IsDBNull(dr[Column_Names.type]))
                            {
                                Item_Type.type = Convert.ToString(dr[Column_Names.type].ToString());
                            }
                            else
                                Item_Type.type = null;
                            Item_Type.oldData.type = Item_Type.type;
                            if (!Convert.IsDBNull(dr[Column_Names.type_EnName]))
                            {
                                Item_Type.type_EnName = Convert.ToString(dr[Column_Names.type_EnName].ToString());
                            }
                            else
                                Item_Type.type_EnName = null;
                            Item_Type.oldData.type_EnName = Item_Type.type_EnName;
                            if (!Convert.IsDBNull(dr[Column_Names.Type_Parent]))
                            {
                                Item_Type.Type_Parent = Convert.ToInt64(dr[Column_Names.Type_Parent].ToString());
                            }
                            else
                                Item_Type.Type_Parent = null;
                            Item_Type.oldData.Type_Parent = Item_Type.Type_Parent;
                            if (!Convert.IsDBNull(dr[Column_Names.type_image]))
                            {
                                try
                                {
                                    Item_Type.type_image = Image.FromStream(new MemoryStream((byte[])dr[Column_Names.type_image]));
                                }
                                catch (ArgumentException)
                                {
                                    Item_Type.type_image = null;
                                    Item_Type.oldData.type_image = null;
                                }
                            }
                            else
                                Item_Type.type_image = null;
                            Item_Type.oldData.type_image = Item_Type.type_image;
                            if (!Convert.IsDBNull(dr[Column_Names.type_order]))
                            {
                                Item_Type.type_order = Convert.ToInt32(dr[Column_Names.type_order].ToString());
                            }
                            else
                                Item_Type.type_order = null;
                            Item_Type.oldData.type_order = Item_Type.type_order;

                            // Reset Flags
                            Item_Type.ResetChangesFlags();

                            Item_TypeRecords.Add(Item_Type);
                        }

                        dr.Close();

                        if (Item_TypeRecords.Count == 0) 
                            Item_Type = null;

                        // An empty table also returns true with an empty list.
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
            }

            #endregion
        }
    }
