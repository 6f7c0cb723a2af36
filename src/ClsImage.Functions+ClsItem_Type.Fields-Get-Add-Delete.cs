/*
 * Maps rows of the Image and Item_Type tables to objects and writes Item_Type rows back to the
 * database. Each read method assigns every column through the property setters, mirrors the values
 * into oldData and then clears the change flags, so a freshly loaded object shows no pending
 * changes. The setters raise a per-column flag when a value differs from the last one assigned.
 * Add and AddSqlCommands build an INSERT from just the flagged columns: Add runs it through the
 * shared sqlEngine, while AddSqlCommands queues it with its parameters for a later batch. Failures
 * surface as a false return, with a message box in debugMode and a rethrow in debugExceptionsMode;
 * GetFirst and GetLast instead throw when the row cannot be mapped.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    #region Cls Image
    public partial class ClsImage
    {
        #region "Global Functions"
        public static partial class Functions
        {
            /// <summary>
            /// Loads every row of the Image table into new ClsImage objects, one per row, in reader
            /// order, and returns true when the whole read completes.
            /// </summary>
            public static bool GetAll(out ArrayList ImageRecords)
            {
                // The list is created before the try, so even on failure the caller receives an
                // empty list rather than null.
                ImageRecords = new ArrayList();
                ClsImage Image; string sqlCmd = "SELECT * FROM [Image]";
                SqlDataReader dr;
                try
                {
                    // A failed read is turned into an exception so that it takes the same catch
                    // path as errors raised while mapping the rows.
                    if (!sqlEngine.ReadData(sqlCmd, out dr)) throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        Image = new ClsImage();
                        // Each column is checked for DBNull first, because converting DBNull would
                        // throw. A missing id becomes 0, a missing path or local name becomes
                        // null, and a missing product id becomes null through its nullable type.
                        if (!Convert.IsDBNull(dr["img_id"])) { Image.img_id = Convert.ToInt32(dr["img_id"].ToString()); }
                        else { Image.img_id = 0; } //If image id is null, update it in 0
                        // The loaded value is mirrored into oldData, so a later setter call with
                        // the same value is not counted as a change.
                        Image.oldData.img_id = Image.img_id;
                        if (!Convert.IsDBNull(dr["img_path"])) { Image.img_path = Convert.ToString(dr["img_path"].ToString()); }
                        else { Image.img_path = null; } //If image path is null, update it in 
                        Image.oldData.img_path = Image.img_path;
                        if (!Convert.IsDBNull(dr["img_localName"])) { Image.img_localName = Convert.ToString(dr["img_localName"].ToString()); }
                        else { Image.img_localName = null; } //If image localName is null, update it in 
                        Image.oldData.img_localName = Image.img_localName;
                        if (!Convert.IsDBNull(dr["img_p_id"])) { Image.img_p_id = Convert.ToInt32(dr["img_p_id"].ToString()); }
                        else { Image.img_p_id = null; } //If product id is null, update it in 
                        Image.oldData.img_p_id = Image.img_p_id;
                        // Assigning through the setters raises change flags, so the flags are
                        // cleared only after every column is set; this marks the object as
                        // matching the stored row.
                        Image.ResetChangesFlags();
                        ImageRecords.Add(Image);
                    }
                    // The reader is closed only on this success path; the catch below does not
                    // close it.
                    dr.Close();
                    if (ImageRecords.Count == 0) Image = null;
                    return true;
                }
                catch (Exception exc)
                {
                    // In debugMode the message is shown to the user. In debugExceptionsMode the
                    // exception is rethrown; otherwise the method falls through and returns false.
                    if (debugMode) MessageBox.Show(exc.Message);
                    if (debugExceptionsMode) throw exc;
                }
                return false;
            }

        }
        #endregion
    }
    #endregion
    #region Cls Item_Type
    [Serializable]
    public partial class ClsItem_Type
    {
        //Private variables declarations.
        private string sqlBasicQuery = "SELECT * FROM [Item_Type]";
        /// <summary>
        /// Backing fields for the columns of one Item_Type row. Nullable columns use long? and
        /// int?, so a database NULL stays distinct from 0.
        /// </summary>
        private long df_type_id;
        private string df_type;
        private string df_type_EnName;
        private long? df_Type_Parent;
        private Image df_type_image;
        private int? df_type_order;

        /// <summary>
        /// Holds SQL query strings that DependanciesExist runs in order; a row returned by any of
        /// them counts as a dependency.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();


        /// <summary>
        /// There is one flag per column. A flag is set when its property receives a new value and
        /// cleared by ResetChangesFlags, and Add and AddSqlCommands put only flagged columns into
        /// the INSERT.
        /// </summary>
        public bool type_id_changed = false;
        public bool type_changed = false;
        public bool type_EnName_changed = false;
        public bool Type_Parent_changed = false;
        public bool type_image_changed = false;
        public bool type_order_changed = false;

        /// <summary>
        /// Records the last value assigned through each setter; the setters compare against it to
        /// decide whether a new value is a change.
        /// </summary>
        private OldData oldData = new OldData();
        #region Cunstractors
        /// <summary>
        /// Special cunstroctor
        /// </summary>
        public ClsItem_Type() { }
        /// <summary>
        /// Like new Item
        /// </summary>
        /// <param name="type_id"></param>
        public ClsItem_Type(Int64 type_id) { this.type_id = type_id; }

        #endregion


        /// <summary>
        /// The return value only says whether the checks could run, and dependancyExists carries
        /// the answer. It returns true at the first check that finds rows. It returns false as soon
        /// as DataExists reports an error.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts as true. With an empty relationshipChecks list the loop never runs, so the
            // method returns true with dependancyExists still true.
            dependancyExists = true;

            try
            {
                // foreach casts each ArrayList element to string, so an element of another type
                // throws InvalidCastException, which the catch below handles.
                foreach (string sql in relationshipChecks)
                {
                    if (!sqlEngine.DataExists(sql, out dependancyExists))
                    {
                        //Error
                        return false;
                    }
                    else
                    {
                        // Stops at the first check that finds data, so later checks are not run
                        // once one dependency is known.
                        if (dependancyExists)
                        {
                            return true;
                        }
                    }
                }

                // All checks ran and none found rows, so dependancyExists holds the false result
                // of the last check.
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            return false;

        }
        /// <summary>
        /// Returns the table name as a fixed string, whatever values the instance holds.
        /// </summary>
        public override string ToString(){
            return "Item_Type";
        }
        //Query

        public string BasicQueryString
        {
            get
            {
                return sqlBasicQuery;
            }
            set { sqlBasicQuery = value; }
        }


        /// <summary>
        /// Unlike the other properties, this setter raises its flag on every assignment, even when
        /// the value is unchanged. The constructor that takes an id therefore leaves type_id
        /// flagged for the next Add.
        /// </summary>
        public Int64 type_id
        {
            set
            {
                df_type_id = value;
                // oldData follows each assignment, so it reflects the last value set rather than
                // the value loaded from the database.
                this.oldData.type_id = value;
                this.type_id_changed = true;
            }
            get
            {
                return df_type_id;
            }
        }

        public string type
        {
            set
            {
                // The flag is raised only when the value differs from the last one assigned, so
                // setting "A" twice flags once. Assigning null to a fresh object whose oldData is
                // null is not a change.
                if (this.oldData.type != value)
                {
                    df_type = value;
                    this.oldData.type = value;
                    this.type_changed = true;
                }
            }
            get
            {
                return df_type;
            }
        }

        public string type_EnName
        {
            set
            {
                if (this.oldData.type_EnName != value)
                {
                    df_type_EnName = value;
                    this.oldData.type_EnName = value;
                    this.type_EnName_changed = true;
                }
            }
            get
            {
                return df_type_EnName;
            }
        }

        public long? Type_Parent
        {
            set
            {
                // The lifted != on long? treats null and 0 as different, so moving between NULL
                // and 0 raises the flag.
                if (this.oldData.Type_Parent != value)
                {
                    df_Type_Parent = value;
                    this.oldData.Type_Parent = value;
                    this.Type_Parent_changed = true;
                }
            }
            get
            {
                return df_Type_Parent;
            }
        }

        public Image type_image
        {
            set
            {
                // System.Drawing.Image has no overloaded ==, so this compares references: any new
                // Image instance counts as a change, even if its pixels are identical.
                if (this.oldData.type_image != value)
                {
                    df_type_image = value;
                    this.oldData.type_image = value;
                    this.type_image_changed = true;
                }
            }
            get
            {
                return df_type_image;
            }
        }

        public int? type_order
        {
            set
            {
                if (this.oldData.type_order != value)
                {
                    df_type_order = value;
                    this.oldData.type_order = value;
                    this.type_order_changed = true;
                }
            }
            get
            {
                return df_type_order;
            }
        }


        /// <summary>
        /// Clears every change flag. The read methods call it after loading, and Add and
        /// AddSqlCommands call it after building their INSERT.
        /// </summary>
        public void ResetChangesFlags()
        {
            type_id_changed = false;
            type_changed = false;
            type_EnName_changed = false;
            Type_Parent_changed = false;
            type_image_changed = false;
            type_order_changed = false;
        }
        /// <summary>
        /// Maps only the next row of a reader that the caller supplies, and does not close it;
        /// GetFirst and GetLast close it afterwards. With no row left, the out value is null and
        /// the result is still true.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsItem_Type Item_Type)
        {
            Item_Type = new ClsItem_Type();
            try
            {
                // Only one row is consumed, so with an ORDER BY query the caller gets the first
                // row of that order.
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["type_id"])) { Item_Type.type_id = Convert.ToInt64(dr["type_id"].ToString()); }
                    else { Item_Type.type_id = 0; } //If type_id is null, we update it in 0
                    Item_Type.oldData.type_id = Item_Type.type_id;
                    if (!Convert.IsDBNull(dr["type"])) { Item_Type.type = Convert.ToString(dr["type"].ToString()); }
                    else { Item_Type.type = null; } //If type is null, we update it in 
                    Item_Type.oldData.type = Item_Type.type;
                    if (!Convert.IsDBNull(dr["type_EnName"])) { Item_Type.type_EnName = Convert.ToString(dr["type_EnName"].ToString()); }
                    else { Item_Type.type_EnName = null; } //If type_EnName is null, we update it in 
                    Item_Type.oldData.type_EnName = Item_Type.type_EnName;
                    if (!Convert.IsDBNull(dr["Type_Parent"])) { Item_Type.Type_Parent = Convert.ToInt64(dr["Type_Parent"].ToString()); }
                    else { Item_Type.Type_Parent = null; } //If Type_Parent is null, we update it in 
                    Item_Type.oldData.Type_Parent = Item_Type.Type_Parent;
                    // The column holds raw bytes; Image.FromStream decodes them into a
                    // System.Drawing image.
                    if (!Convert.IsDBNull(dr["type_image"]))
                    {
                        try { Item_Type.type_image = Image.FromStream(new MemoryStream((byte[])dr["type_image"])); }
                        catch (ArgumentException)
                        {
                            // Bytes that are not a readable image raise ArgumentException. The
                            // column is then treated as empty instead of failing the whole record.
                            Item_Type.type_image = null; Item_Type.oldData.type_image = null;
                        }
                    }
                    else { Item_Type.type_image = null; } //If type_image is null, we update it in 
                    Item_Type.oldData.type_image = Item_Type.type_image;
                    if (!Convert.IsDBNull(dr["type_order"])) { Item_Type.type_order = Convert.ToInt32(dr["type_order"].ToString()); }
                    else { Item_Type.type_order = null; } //If type_order is null, we update it in 
                    Item_Type.oldData.type_order = Item_Type.type_order;
                    // Flags are cleared last, because every setter call above may have raised one.
                    Item_Type.ResetChangesFlags();
                }
                else { Item_Type = null; }//If record not found, we set Item_Type to null
                // Reaching here means success whether or not a row was found, so callers must
                // check the out value for null.
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            // On any caught failure the out value is null and the result is false, so a partly
            // filled object is never handed back.
            Item_Type = null;
            return false;
        }
        /// <summary>
        /// Appends the caller's condition after WHERE as raw SQL text. GetNext and GetPrevious also
        /// pass an ORDER BY through it, so only the first row of the ordered result is mapped.
        /// </summary>
        public bool GetRecord(string condition, out ClsItem_Type Item_Type)
        {
            string sqlCmd = "SELECT * FROM [Item_Type]";
            sqlCmd += " WHERE " + condition;
            Item_Type = new ClsItem_Type();
            try
            {
                // A new SqlEngine is built from connectionString on each call, instead of using
                // the shared sqlEngine that GetRecords and GetAll use.
                SqlEngine Engine = new SqlEngine(connectionString);
                SqlDataReader dr;
                if (!Engine.ReadData(sqlCmd, out dr)) throw new Exception("Error in Get function");
                // Only the first matching row is read; any further matches are ignored.
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["type_id"])) { Item_Type.type_id = Convert.ToInt64(dr["type_id"].ToString()); }
                    else { Item_Type.type_id = 0; } //If type_id is null, we update it in 0
                    Item_Type.oldData.type_id = Item_Type.type_id;
                    if (!Convert.IsDBNull(dr["type"])) { Item_Type.type = Convert.ToString(dr["type"].ToString()); }
                    else { Item_Type.type = null; } //If type is null, we update it in 
                    Item_Type.oldData.type = Item_Type.type;
                    if (!Convert.IsDBNull(dr["type_EnName"])) { Item_Type.type_EnName = Convert.ToString(dr["type_EnName"].ToString()); }
                    else { Item_Type.type_EnName = null; } //If type_EnName is null, we update it in 
                    Item_Type.oldData.type_EnName = Item_Type.type_EnName;
                    if (!Convert.IsDBNull(dr["Type_Parent"])) { Item_Type.Type_Parent = Convert.ToInt64(dr["Type_Parent"].ToString()); }
                    else { Item_Type.Type_Parent = null; } //If Type_Parent is null, we update it in 
                    Item_Type.oldData.Type_Parent = Item_Type.Type_Parent;
                    if (!Convert.IsDBNull(dr["type_image"]))
                    {
                        try { Item_Type.type_image = Image.FromStream(new MemoryStream((byte[])dr["type_image"])); }
                        catch (ArgumentException)
                        {
                            Item_Type.type_image = null; Item_Type.oldData.type_image = null;
                        }
                    }
                    else { Item_Type.type_image = null; } //If type_image is null, we update it in 
                    Item_Type.oldData.type_image = Item_Type.type_image;
                    if (!Convert.IsDBNull(dr["type_order"])) { Item_Type.type_order = Convert.ToInt32(dr["type_order"].ToString()); }
                    else { Item_Type.type_order = null; } //If type_order is null, we update it in 
                    Item_Type.oldData.type_order = Item_Type.type_order;
                    Item_Type.ResetChangesFlags();
                }
                else { Item_Type = null; }//If record not found, we set Item_Type to null
                // The reader is closed on both the found and not-found paths, but not when an
                // exception occurs.
                dr.Close();
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            Item_Type = null;
            return false;
        }
        /// <summary>
        /// Reloads this instance from the row whose type_id equals df_type_id. A missing row
        /// returns false instead of true with a null value, because there is no out object to set
        /// to null.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                // The key clause is built with a trailing " AND " and then trimmed by 5
                // characters. For id 5: " WHERE type_id='5' AND " becomes " WHERE type_id='5'".
                string condition = " WHERE ";
                condition += "type_id='" + this.df_type_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                string sqlCmd = "SELECT * FROM [Item_Type]" + condition;
                try
                {
                    // The outer try covers building the SQL text; the inner try covers running the
                    // query and mapping the row.
                    SqlEngine Engine = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    if (!Engine.ReadData(sqlCmd, out dr)) throw new Exception("Error in Get function");
                    // When no row matches, the else branch closes the reader and throws "Record
                    // not found". The inner catch handles that exception, so the method returns
                    // false.
                    if (dr.Read())
                    {
                        // Assigning through the properties here overwrites any unsaved edits on
                        // this instance with the stored values.
                        if (!Convert.IsDBNull(dr["type_id"])) { type_id = Convert.ToInt64(dr["type_id"].ToString()); }
                        else { type_id = 0; } //If type_id is null, we update it in 0
                        this.oldData.type_id = type_id;
                        if (!Convert.IsDBNull(dr["type"])) { type = Convert.ToString(dr["type"].ToString()); }
                        else { type = null; } //If type is null, we update it in 
                        this.oldData.type = type;
                        if (!Convert.IsDBNull(dr["type_EnName"])) { type_EnName = Convert.ToString(dr["type_EnName"].ToString()); }
                        else { type_EnName = null; } //If type_EnName is null, we update it in 
                        this.oldData.type_EnName = type_EnName;
                        if (!Convert.IsDBNull(dr["Type_Parent"])) { Type_Parent = Convert.ToInt64(dr["Type_Parent"].ToString()); }
                        else { Type_Parent = null; } //If Type_Parent is null, we update it in 
                        this.oldData.Type_Parent = Type_Parent;
                        if (!Convert.IsDBNull(dr["type_image"]))
                        {
                            try { type_image = Image.FromStream(new MemoryStream((byte[])dr["type_image"])); }
                            catch (ArgumentException)
                            {
                                type_image = null; this.oldData.type_image = null;
                            }
                        }
                        else { type_image = null; } //If type_image is null, we update it in 
                        this.oldData.type_image = type_image;
                        if (!Convert.IsDBNull(dr["type_order"])) { type_order = Convert.ToInt32(dr["type_order"].ToString()); }
                        else { type_order = null; } //If type_order is null, we update it in 
                        this.oldData.type_order = type_order;
                        // Clears the flags raised by the assignments above, including type_id,
                        // whose setter always flags.
                        ResetChangesFlags();
                    }
                    else { dr.Close(); throw new Exception("Record not found"); }//If record not found, throw exception
                    dr.Close();
                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode) MessageBox.Show(exc.Message);
                    if (debugExceptionsMode) throw exc;
                }
                return false;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            return false;
        }

        /// <summary>
        /// Looks up the row for this instance's df_type_id but fills a separate new object, leaving
        /// this instance unchanged. No match gives a null out value and true.
        /// </summary>
        public bool GetRecord(out ClsItem_Type Item_Type)
        {
            string condition = " WHERE ";
            condition += "type_id='" + this.df_type_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            // The object starts with the same id, so the key is set even before the row is read.
            Item_Type = new ClsItem_Type(df_type_id);
            string sqlCmd = "SELECT * FROM [Item_Type]" + condition;
            try
            {
                SqlEngine Engine = new SqlEngine(connectionString);
                SqlDataReader dr;
                if (!Engine.ReadData(sqlCmd, out dr)) throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["type_id"])) { Item_Type.type_id = Convert.ToInt64(dr["type_id"].ToString()); }
                    else { Item_Type.type_id = 0; } //If type_id is null, we update it in 0
                    Item_Type.oldData.type_id = Item_Type.type_id;
                    if (!Convert.IsDBNull(dr["type"])) { Item_Type.type = Convert.ToString(dr["type"].ToString()); }
                    else { Item_Type.type = null; } //If type is null, we update it in 
                    Item_Type.oldData.type = Item_Type.type;
                    if (!Convert.IsDBNull(dr["type_EnName"])) { Item_Type.type_EnName = Convert.ToString(dr["type_EnName"].ToString()); }
                    else { Item_Type.type_EnName = null; } //If type_EnName is null, we update it in 
                    Item_Type.oldData.type_EnName = Item_Type.type_EnName;
                    if (!Convert.IsDBNull(dr["Type_Parent"])) { Item_Type.Type_Parent = Convert.ToInt64(dr["Type_Parent"].ToString()); }
                    else { Item_Type.Type_Parent = null; } //If Type_Parent is null, we update it in 
                    Item_Type.oldData.Type_Parent = Item_Type.Type_Parent;
                    if (!Convert.IsDBNull(dr["type_image"]))
                    {
                        try { Item_Type.type_image = Image.FromStream(new MemoryStream((byte[])dr["type_image"])); }
                        catch (ArgumentException)
                        {
                            Item_Type.type_image = null; Item_Type.oldData.type_image = null;
                        }
                    }
                    else { Item_Type.type_image = null; } //If type_image is null, we update it in 
                    Item_Type.oldData.type_image = Item_Type.type_image;
                    if (!Convert.IsDBNull(dr["type_order"])) { Item_Type.type_order = Convert.ToInt32(dr["type_order"].ToString()); }
                    else { Item_Type.type_order = null; } //If type_order is null, we update it in 
                    Item_Type.oldData.type_order = Item_Type.type_order;
                    Item_Type.ResetChangesFlags();
                }
                else { Item_Type = null; }//If record not found, we set Item_Type to null
                dr.Close();
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            Item_Type = null;
            return false;
        }

        /// <summary>
        /// Returns every row that matches the raw SQL condition, in reader order. When nothing
        /// matches, the list is empty and the result is true.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList Item_TypeRecords)
        {
            // Created before the try, so callers get an empty list rather than null even when the
            // read fails.
            Item_TypeRecords = new ArrayList();
            ClsItem_Type Item_Type; string sqlCmd = "SELECT * FROM [Item_Type]";
            sqlCmd += " WHERE " + condition;
            SqlDataReader dr;
            try
            {
                // Uses the shared sqlEngine rather than a new engine per call.
                if (!sqlEngine.ReadData(sqlCmd, out dr)) throw new Exception("Error in Get function");

                while (dr.Read())
                {
                    Item_Type = new ClsItem_Type();
                    if (!Convert.IsDBNull(dr["type_id"])) { Item_Type.type_id = Convert.ToInt64(dr["type_id"].ToString()); }
                    else { Item_Type.type_id = 0; } //If type_id is null, we update it in 0
                    Item_Type.oldData.type_id = Item_Type.type_id;
                    if (!Convert.IsDBNull(dr["type"])) { Item_Type.type = Convert.ToString(dr["type"].ToString()); }
                    else { Item_Type.type = null; } //If type is null, we update it in 
                    Item_Type.oldData.type = Item_Type.type;
                    if (!Convert.IsDBNull(dr["type_EnName"])) { Item_Type.type_EnName = Convert.ToString(dr["type_EnName"].ToString()); }
                    else { Item_Type.type_EnName = null; } //If type_EnName is null, we update it in 
                    Item_Type.oldData.type_EnName = Item_Type.type_EnName;
                    if (!Convert.IsDBNull(dr["Type_Parent"])) { Item_Type.Type_Parent = Convert.ToInt64(dr["Type_Parent"].ToString()); }
                    else { Item_Type.Type_Parent = null; } //If Type_Parent is null, we update it in 
                    Item_Type.oldData.Type_Parent = Item_Type.Type_Parent;
                    if (!Convert.IsDBNull(dr["type_image"]))
                    {
                        try { Item_Type.type_image = Image.FromStream(new MemoryStream((byte[])dr["type_image"])); }
                        catch (ArgumentException)
                        {
                            Item_Type.type_image = null; Item_Type.oldData.type_image = null;
                        }
                    }
                    else { Item_Type.type_image = null; } //If type_image is null, we update it in 
                    Item_Type.oldData.type_image = Item_Type.type_image;
                    if (!Convert.IsDBNull(dr["type_order"])) { Item_Type.type_order = Convert.ToInt32(dr["type_order"].ToString()); }
                    else { Item_Type.type_order = null; } //If type_order is null, we update it in 
                    Item_Type.oldData.type_order = Item_Type.type_order;
                    Item_Type.ResetChangesFlags();
                    Item_TypeRecords.Add(Item_Type);
                }
                dr.Close();
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            return false;
        }

        /// <summary>
        /// Loads the whole Item_Type table through the same mapping as GetRecords, just without a
        /// WHERE clause.
        /// </summary>
        public bool GetAll(out ArrayList Item_TypeRecords)
        {
            Item_TypeRecords = new ArrayList();
            ClsItem_Type Item_Type; string sqlCmd = "SELECT * FROM [Item_Type]";
            SqlDataReader dr;
            try
            {
                if (!sqlEngine.ReadData(sqlCmd, out dr)) throw new Exception("Error in Get function");

                while (dr.Read())
                {
                    Item_Type = new ClsItem_Type();
                    if (!Convert.IsDBNull(dr["type_id"])) { Item_Type.type_id = Convert.ToInt64(dr["type_id"].ToString()); }
                    else { Item_Type.type_id = 0; } //If type_id is null, we update it in 0
                    Item_Type.oldData.type_id = Item_Type.type_id;
                    if (!Convert.IsDBNull(dr["type"])) { Item_Type.type = Convert.ToString(dr["type"].ToString()); }
                    else { Item_Type.type = null; } //If type is null, we update it in 
                    Item_Type.oldData.type = Item_Type.type;
                    if (!Convert.IsDBNull(dr["type_EnName"])) { Item_Type.type_EnName = Convert.ToString(dr["type_EnName"].ToString()); }
                    else { Item_Type.type_EnName = null; } //If type_EnName is null, we update it in 
                    Item_Type.oldData.type_EnName = Item_Type.type_EnName;
                    if (!Convert.IsDBNull(dr["Type_Parent"])) { Item_Type.Type_Parent = Convert.ToInt64(dr["Type_Parent"].ToString()); }
                    else { Item_Type.Type_Parent = null; } //If Type_Parent is null, we update it in 
                    Item_Type.oldData.Type_Parent = Item_Type.Type_Parent;
                    if (!Convert.IsDBNull(dr["type_image"]))
                    {
                        try { Item_Type.type_image = Image.FromStream(new MemoryStream((byte[])dr["type_image"])); }
                        catch (ArgumentException)
                        {
                            Item_Type.type_image = null; Item_Type.oldData.type_image = null;
                        }
                    }
                    else { Item_Type.type_image = null; } //If type_image is null, we update it in 
                    Item_Type.oldData.type_image = Item_Type.type_image;
                    if (!Convert.IsDBNull(dr["type_order"])) { Item_Type.type_order = Convert.ToInt32(dr["type_order"].ToString()); }
                    else { Item_Type.type_order = null; } //If type_order is null, we update it in 
                    Item_Type.oldData.type_order = Item_Type.type_order;
                    Item_Type.ResetChangesFlags();
                    Item_TypeRecords.Add(Item_Type);
                }
                dr.Close();
                if (Item_TypeRecords.Count == 0) Item_Type = null;
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            return false;
        }

        /// <summary>
        /// Finds the row with the smallest colName value above cmpValue. For colName "type_order"
        /// and cmpValue "3", the condition is type_order&gt;'3' ORDER BY type_order, and GetRecord
        /// keeps only the first row.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsItem_Type nextRecord)
        {
            // cmpValue is quoted and escaped. colName is inserted as raw text, so it must be a
            // valid column name.
            return GetRecord(colName + ">'" + EscapeSql(cmpValue) + "' ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// Same as GetNext, with the extra condition ANDed in before the ORDER BY.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsItem_Type nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeSql(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }
        public bool GetPrevious(string colName, string cmpValue, out ClsItem_Type prevRecord)
        {
            // Sorts descending, so the first row returned is the largest value below cmpValue.
            return GetRecord(colName + "<'" + EscapeSql(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
        }
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsItem_Type prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSql(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }
        /// <summary>
        /// Sorts the whole table by colName and maps the first row through
        /// GetRecord(SqlDataReader). An empty table gives a null record and true.
        /// </summary>
        public bool GetFirst(string colName, out ClsItem_Type firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            // A failed read returns false directly, without the message box or rethrow that the
            // other read methods use.
            if (!sqlEngine.ReadData("SELECT * FROM [Item_Type] ORDER BY " + colName, out dr)) return false;
            else
            {
                // A mapping failure is thrown, not returned. There is no catch here, so the
                // exception reaches the caller and the reader is not closed.
                if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
        }
        /// <summary>
        /// Same as GetFirst, limited to the rows that match sqlCondition.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsItem_Type firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [Item_Type] WHERE " + sqlCondition + " ORDER BY " + colName, out dr)) return false;
            else
            {
                if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
        }
        /// <summary>
        /// Sorts by colName descending, so the first row read is the one with the largest value.
        /// </summary>
        public bool GetLast(string colName, out ClsItem_Type lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [Item_Type] ORDER BY " + colName + " DESC", out dr)) return false;
            else
            {
                if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
        }
        /// <summary>
        /// Same as GetLast, limited to the rows that match sqlCondition.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsItem_Type lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData("SELECT * FROM [Item_Type] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr)) return false;
            else
            {
                if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
        }
        //Add, Delete, Update Command.
        public bool Add()
        {
            // Inserts a row made of the flagged columns only. For new ClsItem_Type(5) with type
            // set to "A", this builds INSERT INTO [Item_Type] (type_id,type) VALUES (N'5',N'A').
            string insertSql;
            string strValues = "";
            string strCols = "";
            SqlParameter parameter;
            ArrayList parameters = new ArrayList();
            // Receives the bitmap bytes when type_image is flagged; if the image is null, the
            // stream stays empty.
            MemoryStream ms = new MemoryStream();

            try
            {
                // Each flagged column adds its name and value with a trailing comma; the trailing
                // commas are trimmed after the last column.
                if (type_id_changed)
                {
                    strCols += "type_id,"; strValues += "N'" + type_id.ToString() + "',";
                }

                if (type_changed)
                {
                    strCols += "type,"; strValues += "N'" + EscapeSql(type) + "',";
                }

                if (type_EnName_changed)
                {
                    strCols += "type_EnName,"; strValues += "N'" + EscapeSql(type_EnName) + "',";
                }

                if (Type_Parent_changed)
                {
                    // A null long? gives "" from ToString, so a flagged NULL parent is written as
                    // N'' rather than NULL.
                    strCols += "Type_Parent,"; strValues += "N'" + Type_Parent.ToString() + "',";
                }

                if (type_image_changed)
                {
                    // The parameter name includes the id, for example @img_5, so several rows can
                    // share a batch without name clashes.
                    strCols += "type_image,"; strValues += "@img_" + type_id.ToString() + ",";
                    // The image is always stored as BMP bytes, whatever format it was loaded in. A
                    // null image leaves an empty byte array, not DBNull.
                    if (type_image != null) type_image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    byte[] img = ms.ToArray();
                    parameter = new SqlParameter("@img_" + type_id.ToString(), SqlDbType.Image, img.Length, "type_image");
                    parameter.Value = img;
                    parameters.Add(parameter);
                }

                if (type_order_changed)
                {
                    strCols += "type_order,"; strValues += "N'" + type_order.ToString() + "',";
                }


                // With no flagged columns, nothing is sent and the call counts as success. This is
                // the case for any object just loaded by a read method.
                if (strCols == "") return true; //Nothing changed
                // Removes the trailing comma left by the last column, turning "type_id,type," into
                // "type_id,type".
                strCols = strCols.Substring(0, strCols.Length - 1);
                strValues = strValues.Substring(0, strValues.Length - 1);
                insertSql = "INSERT INTO [Item_Type] (" + strCols + ") VALUES (" + strValues + ")";

                // The parameterized overload is used only when an image parameter was added.
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(insertSql)) throw new Exception("Error in Add function, can not execute sql statement");
                }

                else { if (!sqlEngine.NonQueryCommand(insertSql, parameters)) throw new Exception("Error in Add function, can not execute sql statement"); }

                //The update succeeded, so we refresh our oldData
                this.oldData.type_id = type_id;
                // oldData is refreshed only after the INSERT succeeds; on failure the flags stay
                // set, so a retry sends the same columns.
                this.oldData.type = type;
                this.oldData.type_EnName = type_EnName;
                this.oldData.Type_Parent = Type_Parent;
                this.oldData.type_image = type_image;
                this.oldData.type_order = type_order;

                // Clearing the flags means a second Add call sends nothing and returns true.
                ResetChangesFlags();//Reset flags

                // Both replication flags must be true. The same SQL and image parameters are then
                // passed on, so the replica gets an identical INSERT.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (parameters.Count == 0) Replicate(insertSql);
                        else Replicate(insertSql, parameters);
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            return false;
        }
        /// <summary>
        /// Builds the same INSERT as Add but does not run it. The SQL is appended to transactions
        /// and its parameter list to parameters, so both lists grow together and index i in one
        /// matches index i in the other.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {

            string insertSql;
            string strValues = "";
            string strCols = "";
            SqlParameter parameter;
            // Kept separate from the caller's list, so this row's parameters go into the caller's
            // parameters as one entry, empty when there is no image.
            ArrayList locParameters = new ArrayList();
            MemoryStream ms = new MemoryStream();
            try
            {
                if (type_id_changed)
                {
                    // String concatenation calls ToString on the long, so this gives the same text
                    // as Add.
                    strCols += "type_id,"; strValues += "N'" + type_id + "',";
                }

                if (type_changed)
                {
                    strCols += "type,"; strValues += "N'" + EscapeSql(type) + "',";
                }

                if (type_EnName_changed)
                {
                    strCols += "type_EnName,"; strValues += "N'" + EscapeSql(type_EnName) + "',";
                }

                if (Type_Parent_changed)
                {
                    // Concatenating a null long? adds an empty string, giving N'' as in Add.
                    strCols += "Type_Parent,"; strValues += "N'" + Type_Parent + "',";
                }

                if (type_image_changed)
                {
                    strCols += "type_image,"; strValues += "@img_" + type_id.ToString() + ",";
                    if (type_image != null) type_image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    byte[] img = ms.ToArray();
                    parameter = new SqlParameter("@img_" + type_id.ToString(), SqlDbType.Image, img.Length, "type_image");
                    parameter.Value = img;
                    locParameters.Add(parameter);
                }

                if (type_order_changed)
                {
                    strCols += "type_order,"; strValues += "N'" + type_order + "',";
                }


                if (strCols == "") return true; //Nothing changed
                strCols = strCols.Substring(0, strCols.Length - 1);
                strValues = strValues.Substring(0, strValues.Length - 1);
                insertSql = "INSERT INTO [Item_Type] (" + strCols + ") VALUES (" + strValues + ")";
                // The SQL and its parameter list are added together, keeping the two caller lists
                // index-aligned.
                transactions.Add(insertSql);
                parameters.Add(locParameters);

                //The update succeeded, so we refresh our oldData
                this.oldData.type_id = type_id;
                this.oldData.type = type;
                this.oldData.type_EnName = type_EnName;
                this.oldData.Type_Parent = Type_Parent;
                this.oldData.type_image = type_image;
                this.oldData.type_order = type_order;

                // The flags are cleared once the command is queued, before the batch runs; if the
                // batch later fails, this object no longer shows those columns as pending.
                ResetChangesFlags();//Reset flags
                // The replication commands are appended to the same caller lists instead of being
                // executed here.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (locParameters.Count == 0) ReplicateSqlCommands(insertSql, ref transactions, ref parameters);
                        else ReplicateSqlCommands(insertSql, locParameters, ref transactions, ref parameters);
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            return false;

        }
        /// <summary>
        /// Deletes the row whose type_id matches this instance. It returns true whenever the
        /// command runs, even if no row matched.
        /// </summary>
        public bool Delete()
        {
            // The trailing " AND " is cut by 5 characters. For id 5, the command ends as DELETE
            // FROM [Item_Type] WHERE type_id='5'.
            string condition = "DELETE FROM [Item_Type] WHERE type_id='" + this.type_id + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            try
            {
                if (!sqlEngine.NonQueryCommand(condition)) throw new Exception("Error in Delete function");
                // The flags are cleared so that a later Add on this object does not insert the
                // deleted values again.
                ResetChangesFlags();
                // Both replication flags must be true before the same DELETE text is replicated.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive) Replicate(condition);
                return true;
            }
            catch (Exception exc)
            {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
            }
            return false;
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted SQL literal: O'Neil becomes
        /// O''Neil. Null passes through, and concatenating null adds an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
    #endregion
}
