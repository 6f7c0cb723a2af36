/*
 * Maps rows of the [Image] table to ClsImage objects and writes changes back with SQL text built
 * by concatenation. Setters compare each new value with the oldData snapshot and raise a
 * per-column changed flag; Add, Update and their SqlCommands variants send only flagged columns,
 * then refresh oldData and clear the flags. Every reader fills objects through the properties,
 * mirrors each value into oldData and resets the flags, so a loaded object starts unchanged.
 * Writes are replicated only when both replicationActive switches are on, and most methods report
 * errors with a false result unless debugExceptionsMode rethrows them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using GenericDBEngine;
using System.IO;



public static partial class ClsFenmevik
{
    public partial class ClsImage
    {
        /// <summary>
        /// Class-level replication switch. Inside ClsImage this name hides
        /// ClsFenmevik.replicationActive, so every write method tests both, and clearing either one
        /// stops replication of Image writes. Being static, it applies to all instances at once.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// The setter compares against oldData rather than df_img_path, and on a difference updates
        /// both and raises img_path_changed. Assigning the same value twice is a no-op; assigning a
        /// new value and then the original one keeps the flag set, because oldData already holds
        /// the in-between value. The flag stays set until ResetChangesFlags runs.
        /// </summary>
        public string img_path {
            get { return df_img_path; }
            set {
                if(oldData.img_path != value) {
                    df_img_path = value;
                    oldData.img_path = value;
                    img_path_changed = true;
                }
            }
        }

        /// <summary>
        /// Same pattern as img_path: a change is detected against oldData.img_localName, stored in
        /// both places, and marked in img_localName_changed for the next Add or Update.
        /// </summary>
        public string img_localName {
            get { return df_img_localName; }
            set {
                if(oldData.img_localName != value) {
                    df_img_localName = value;
                    oldData.img_localName = value;
                    img_localName_changed = true;
                }
            }
        }

        /// <summary>
        /// Nullable so a DB NULL can be kept. The lifted != treats null and a number as different
        /// and two nulls as equal, so assigning null to a value that is already null raises no
        /// flag.
        /// </summary>
        public int? img_p_id {
            get { return df_img_p_id; }
            set {
                if(oldData.img_p_id != value) {
                    df_img_p_id = value;
                    oldData.img_p_id = value;
                    img_p_id_changed = true;
                }
            }
        }

        /// <summary>
        /// Snapshot of the last values loaded from or written to the database; the setters use it
        /// to decide whether an assignment is a change. Its defaults, 0 for the id and null for the
        /// rest, match what the readers store for DB NULL.
        /// </summary>
        [Serializable]
        private class OldData
        {
            public int img_id = 0;
            public string img_path;
            public string img_localName;
            public int? img_p_id = null;

            public OldData()
            {

            }
        }

        /// <summary>
        /// Column names of [Image] as strings, matching the names the readers look up in the
        /// SqlDataReader; callers can pass them as colName to GetNext, GetFirst and similar methods
        /// instead of literals.
        /// </summary>
        public static class Column_Names
        {
            public static string img_id {
                get { return "img_id"; }
            }

            public static string img_path {
                get { return "img_path"; }
            }

            public static string img_localName {
                get { return "img_localName"; }
            }

            public static string img_p_id {
                get { return "img_p_id"; }
            }
        }

        /// <summary>
        /// Clears all four change flags. Readers call it after filling an object and writers after
        /// saving, so the next Add or Update sends only edits made after that point.
        /// </summary>
        public void ResetChangesFlags()
        {
            img_id_changed = false;
            img_path_changed = false;
            img_localName_changed = false;
            img_p_id_changed = false;
        }

        /// <summary>
        /// Reads at most one row from a reader the caller already opened and does not close it;
        /// GetFirst and GetLast close it afterward. Returns true with a filled Image when a row
        /// exists, true with Image null when the reader has no row, and false with Image null when
        /// reading or conversion throws and debugExceptionsMode is off.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsImage Image)
        {
            Image = new ClsImage();
            try {
                if(dr.Read()) {
                    // Each column is converted through ToString and then parsed; DB NULL maps to 0
                    // for img_id and to null for the other columns. Writing oldData right after
                    // each assignment keeps the snapshot equal to the loaded value.
                    if(!Convert.IsDBNull(dr["img_id"]))
                        Image.img_id = Convert.ToInt32(dr["img_id"].ToString());
                    else
                        Image.img_id = 0;
                    Image.oldData.img_id = Image.img_id;
                    if(!Convert.IsDBNull(dr["img_path"]))
                        Image.img_path = Convert.ToString(dr["img_path"].ToString());
                    else
                        Image.img_path = null;
                    Image.oldData.img_path = Image.img_path;
                    if(!Convert.IsDBNull(dr["img_localName"]))
                        Image.img_localName = Convert.ToString(dr["img_localName"].ToString());
                    else
                        Image.img_localName = null;
                    Image.oldData.img_localName = Image.img_localName;
                    if(!Convert.IsDBNull(dr["img_p_id"]))
                        Image.img_p_id = Convert.ToInt32(dr["img_p_id"].ToString());
                    else
                        Image.img_p_id = null;
                    Image.oldData.img_p_id = Image.img_p_id;
                    // The setters raised change flags while loading; clearing them marks the
                    // loaded object as unchanged.
                    Image.ResetChangesFlags();
                } else
                    Image = null;
                // Reaching here means nothing threw, so true is returned both when a row was read
                // and when there was none.
                return true;
            }
            catch(Exception ex) {
                // Error reporting used throughout: a message box when debugMode is on, then either
                // a rethrow when debugExceptionsMode is on or a false result with Image null.
                if(debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode)
                    throw ex;
                else {
                    Image = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs SELECT * with the caller's condition appended after WHERE, so the condition is raw
        /// SQL and may carry its own ORDER BY, as GetNext and GetPrevious rely on. Only the first
        /// row is read; a true result with Image null means no row matched.
        /// </summary>
        public bool GetRecord(string condition, out ClsImage Image)
        {
            string QueryStr;
            QueryStr = "SELECT * FROM [Image]";
            QueryStr += " WHERE " + condition;
            Image = new ClsImage();
            try {
                SqlDataReader drd;
                // A new SqlEngine on connectionString is made for this call, whereas GetRecords,
                // GetAll and the writers use sqlEngine.
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                // A false return from ReadData is turned into an exception so it takes the same
                // catch path as a read error.
                if(!sqlEngine.ReadData(QueryStr, out drd))
                    throw new Exception("Error in Get function");
                if(drd.Read()) {
                    if(!Convert.IsDBNull(drd["img_id"]))
                        Image.img_id = Convert.ToInt32(drd["img_id"].ToString());
                    else
                        Image.img_id = 0;
                    Image.oldData.img_id = Image.img_id;
                    if(!Convert.IsDBNull(drd["img_path"]))
                        Image.img_path = Convert.ToString(drd["img_path"].ToString());
                    else
                        Image.img_path = null;
                    Image.oldData.img_path = Image.img_path;
                    if(!Convert.IsDBNull(drd["img_localName"]))
                        Image.img_localName = Convert.ToString(drd["img_localName"].ToString());
                    else
                        Image.img_localName = null;
                    Image.oldData.img_localName = Image.img_localName;
                    if(!Convert.IsDBNull(drd["img_p_id"]))
                        Image.img_p_id = Convert.ToInt32(drd["img_p_id"].ToString());
                    else
                        Image.img_p_id = null;
                    Image.oldData.img_p_id = Image.img_p_id;
                    Image.ResetChangesFlags();
                } else
                    Image = null;
                drd.Close();
                return true;
            }
            catch(Exception ex) {
                if(debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode)
                    throw ex;
                else {
                    Image = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// Reloads this object in place from the row whose img_id equals df_img_id. Unlike the
        /// other readers, a missing row counts as an error: it throws Record not found into the
        /// inner handler, so the method returns false rather than true.
        /// </summary>
        public bool GetRecord()
        {
            try {
                // The condition is built as a list ending in ' AND ' and then cut by five
                // characters; with df_img_id 12 it goes from " WHERE img_id='12' AND " to " WHERE
                // img_id='12'". The id is compared as a quoted literal.
                string condition = " WHERE ";
                condition += "img_id='" + this.df_img_id + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                string QueryStr;
                QueryStr = "SELECT * FROM [Image]" + condition;
                try {
                    SqlDataReader drd;
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    if(!sqlEngine.ReadData(QueryStr, out drd))
                        throw new Exception("Error in Get function");
                    if(drd.Read()) {
                        if(!Convert.IsDBNull(drd["img_id"]))
                            this.img_id = Convert.ToInt32(drd["img_id"].ToString());
                        else
                            this.img_id = 0;
                        oldData.img_id = this.img_id;
                        if(!Convert.IsDBNull(drd["img_path"]))
                            this.img_path = Convert.ToString(drd["img_path"].ToString());
                        else
                            this.img_path = null;
                        oldData.img_path = this.img_path;
                        if(!Convert.IsDBNull(drd["img_localName"]))
                            this.img_localName = Convert.ToString(drd["img_localName"].ToString());
                        else
                            this.img_localName = null;
                        oldData.img_localName = this.img_localName;
                        if(!Convert.IsDBNull(drd["img_p_id"]))
                            this.img_p_id = Convert.ToInt32(drd["img_p_id"].ToString());
                        else
                            this.img_p_id = null;
                        oldData.img_p_id = this.img_p_id;
                        this.ResetChangesFlags();
                    } else {
                        // The reader is closed before throwing, since the throw skips the Close
                        // below.
                        drd.Close();
                        throw new Exception("Record not found");
                    }
                    drd.Close();
                    return true;
                }
                catch(Exception ex) {
                    // With debugExceptionsMode on, the rethrow from here is caught again by the
                    // outer handler, which shows the message again when debugMode is on and
                    // rethrows once more.
                    if(debugMode) MessageBox.Show(ex.Message);
                    if(debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            catch(Exception ex) {
                if(debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Loads the row whose img_id equals df_img_id into a separate object and leaves this one
        /// unmodified. No row gives true with Image null; an error gives false with Image null.
        /// </summary>
        public bool GetRecord(out ClsImage Image)
        {
            // Same WHERE construction as GetRecord(), keyed on df_img_id.
            string condition = " WHERE ";
            condition += "img_id='" + this.df_img_id + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            // The object created here is returned only when a row is found; otherwise Image is
            // reset to null.
            Image = new ClsImage(this.df_img_id);
            string QueryStr;
            QueryStr = "SELECT * FROM [Image]" + condition;
            try {
                SqlDataReader drd;
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                if(!sqlEngine.ReadData(QueryStr, out drd))
                    throw new Exception("Error in Get function");
                if(drd.Read()) {
                    if(!Convert.IsDBNull(drd["img_id"]))
                        Image.img_id = Convert.ToInt32(drd["img_id"].ToString());
                    else
                        Image.img_id = 0;
                    Image.oldData.img_id = Image.img_id;
                    if(!Convert.IsDBNull(drd["img_path"]))
                        Image.img_path = Convert.ToString(drd["img_path"].ToString());
                    else
                        Image.img_path = null;
                    Image.oldData.img_path = Image.img_path;
                    if(!Convert.IsDBNull(drd["img_localName"]))
                        Image.img_localName = Convert.ToString(drd["img_localName"].ToString());
                    else
                        Image.img_localName = null;
                    Image.oldData.img_localName = Image.img_localName;
                    if(!Convert.IsDBNull(drd["img_p_id"]))
                        Image.img_p_id = Convert.ToInt32(drd["img_p_id"].ToString());
                    else
                        Image.img_p_id = null;
                    Image.oldData.img_p_id = Image.img_p_id;
                    Image.ResetChangesFlags();
                } else
                    Image = null;
                drd.Close();
                return true;
            }
            catch(Exception ex) {
                if(debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode)
                    throw ex;
            }
            Image = null;
            return false;
        }

        public static partial class Functions
        {
            /// <summary>
            /// Static form of the instance GetRecord(string, out) for callers without a ClsImage;
            /// same query shape, first row only, and the same true-with-null result when nothing
            /// matches.
            /// </summary>
            public static bool GetRecord(string condition, out ClsImage Image)
            {
                Image = new ClsImage();
                string QueryStr;
                QueryStr = "SELECT * FROM [Image]";
                QueryStr += " WHERE " + condition;
                try {
                    SqlDataReader drd;
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    if(!sqlEngine.ReadData(QueryStr, out drd))
                        throw new Exception("Error in Get function");
                    if(drd.Read()) {
                        if(!Convert.IsDBNull(drd["img_id"]))
                            Image.img_id = Convert.ToInt32(drd["img_id"].ToString());
                        else
                            Image.img_id = 0;
                        Image.oldData.img_id = Image.img_id;
                        if(!Convert.IsDBNull(drd["img_path"]))
                            Image.img_path = Convert.ToString(drd["img_path"].ToString());
                        else
                            Image.img_path = null;
                        Image.oldData.img_path = Image.img_path;
                        if(!Convert.IsDBNull(drd["img_localName"]))
                            Image.img_localName = Convert.ToString(drd["img_localName"].ToString());
                        else
                            Image.img_localName = null;
                        Image.oldData.img_localName = Image.img_localName;
                        if(!Convert.IsDBNull(drd["img_p_id"]))
                            Image.img_p_id = Convert.ToInt32(drd["img_p_id"].ToString());
                        else
                            Image.img_p_id = null;
                        Image.oldData.img_p_id = Image.img_p_id;
                        Image.ResetChangesFlags();
                    } else
                        Image = null;
                    drd.Close();
                    return true;
                }
                catch(Exception ex) {
                    if(debugMode) MessageBox.Show(ex.Message);
                    if(debugExceptionsMode)
                        throw ex;
                    else {
                        Image = null;
                        return false;
                    }
                }
            }

            /// <summary>
            /// Every row matching condition becomes a new ClsImage in ImageRecords, in reader
            /// order. No match gives true with an empty list; if an error occurs mid-read the
            /// result is false and the list keeps the rows read before it.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList ImageRecords)
            {
                ImageRecords = new ArrayList();
                ClsImage Image;
                string QueryStr;
                QueryStr = "SELECT * FROM [Image]";
                QueryStr += " WHERE " + condition;
                try {
                    SqlDataReader drd;
                    if(!sqlEngine.ReadData(QueryStr, out drd))
                        throw new Exception("Error in Get function");
                    // Each row gets its own object, filled and flag-cleared exactly as in
                    // GetRecord, so each entry is independent and starts unchanged.
                    while(drd.Read()) {
                        Image = new ClsImage();
                        if(!Convert.IsDBNull(drd["img_id"]))
                            Image.img_id = Convert.ToInt32(drd["img_id"].ToString());
                        else
                            Image.img_id = 0;
                        Image.oldData.img_id = Image.img_id;
                        if(!Convert.IsDBNull(drd["img_path"]))
                            Image.img_path = Convert.ToString(drd["img_path"].ToString());
                        else
                            Image.img_path = null;
                        Image.oldData.img_path = Image.img_path;
                        if(!Convert.IsDBNull(drd["img_localName"]))
                            Image.img_localName = Convert.ToString(drd["img_localName"].ToString());
                        else
                            Image.img_localName = null;
                        Image.oldData.img_localName = Image.img_localName;
                        if(!Convert.IsDBNull(drd["img_p_id"]))
                            Image.img_p_id = Convert.ToInt32(drd["img_p_id"].ToString());
                        else
                            Image.img_p_id = null;
                        Image.oldData.img_p_id = Image.img_p_id;
                        Image.ResetChangesFlags();
                        ImageRecords.Add(Image);
                    }
                    drd.Close();
                    return true;
                }
                catch(Exception ex) {
                    if(debugMode) MessageBox.Show(ex.Message);
                    if(debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
        }

        /// <summary>
        /// Instance form of GetRecords; it fills only the returned list and does not touch this
        /// object's fields.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList ImageRecords)
        {
            ImageRecords = new ArrayList();
            ClsImage Image;
            string QueryStr;
            QueryStr = "SELECT * FROM [Image]";
            QueryStr += " WHERE " + condition;
            try {
                SqlDataReader drd;
                if(!sqlEngine.ReadData(QueryStr, out drd))
                    throw new Exception("Error in Get function");
                while(drd.Read()) {
                    Image = new ClsImage();
                    if(!Convert.IsDBNull(drd["img_id"]))
                        Image.img_id = Convert.ToInt32(drd["img_id"].ToString());
                    else
                        Image.img_id = 0;
                    Image.oldData.img_id = Image.img_id;
                    if(!Convert.IsDBNull(drd["img_path"]))
                        Image.img_path = Convert.ToString(drd["img_path"].ToString());
                    else
                        Image.img_path = null;
                    Image.oldData.img_path = Image.img_path;
                    if(!Convert.IsDBNull(drd["img_localName"]))
                        Image.img_localName = Convert.ToString(drd["img_localName"].ToString());
                    else
                        Image.img_localName = null;
                    Image.oldData.img_localName = Image.img_localName;
                    if(!Convert.IsDBNull(drd["img_p_id"]))
                        Image.img_p_id = Convert.ToInt32(drd["img_p_id"].ToString());
                    else
                        Image.img_p_id = null;
                    Image.oldData.img_p_id = Image.img_p_id;
                    Image.ResetChangesFlags();
                    ImageRecords.Add(Image);
                }
                drd.Close();
                return true;
            }
            catch(Exception ex) {
                if(debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Loads every row of [Image] with no WHERE clause, so the list holds the whole table; an
        /// empty table gives true with an empty list.
        /// </summary>
        public bool GetAll(out ArrayList ImageRecords)
        {
            ImageRecords = new ArrayList();
            ClsImage Image;
            string QueryStr;
            QueryStr = "SELECT * FROM [Image]";
            try {
                SqlDataReader drd;
                if(!sqlEngine.ReadData(QueryStr, out drd))
                    throw new Exception("Error in Get function");
                while(drd.Read()) {
                    Image = new ClsImage();
                    if(!Convert.IsDBNull(drd["img_id"]))
                        Image.img_id = Convert.ToInt32(drd["img_id"].ToString());
                    else
                        Image.img_id = 0;
                    Image.oldData.img_id = Image.img_id;
                    if(!Convert.IsDBNull(drd["img_path"]))
                        Image.img_path = Convert.ToString(drd["img_path"].ToString());
                    else
                        Image.img_path = null;
                    Image.oldData.img_path = Image.img_path;
                    if(!Convert.IsDBNull(drd["img_localName"]))
                        Image.img_localName = Convert.ToString(drd["img_localName"].ToString());
                    else
                        Image.img_localName = null;
                    Image.oldData.img_localName = Image.img_localName;
                    if(!Convert.IsDBNull(drd["img_p_id"]))
                        Image.img_p_id = Convert.ToInt32(drd["img_p_id"].ToString());
                    else
                        Image.img_p_id = null;
                    Image.oldData.img_p_id = Image.img_p_id;
                    Image.ResetChangesFlags();
                    ImageRecords.Add(Image);
                }
                drd.Close();
                if(ImageRecords.Count == 0) Image = null;
                return true;
            }
            catch(Exception ex) {
                if(debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Finds the row that follows cmpValue in colName order: the condition keeps values greater
        /// than cmpValue, sorts ascending, and GetRecord reads the first row. For colName img_path
        /// and cmpValue O'Brien the condition is img_path&gt;'O''Brien' ORDER BY img_path; quotes
        /// in cmpValue are doubled, null becomes an empty string, and colName is inserted as
        /// written.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsImage nextRecord)
        {
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "'" + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// GetNext with sqlCondition joined by AND before ORDER BY. sqlCondition is raw SQL and
        /// follows AND's precedence, so an OR inside it needs its own parentheses to stay within
        /// the comparison.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsImage nextRecord)
        {
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Mirror of GetNext: keeps values less than cmpValue and sorts descending, so the first
        /// row read is the nearest smaller value. With no smaller value the result is true with
        /// prevRecord null.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsImage prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "'" + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// GetPrevious with an extra raw condition joined by AND, as in the four-argument GetNext.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsImage prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "'" + " AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Reads the row with the lowest colName value by sorting ascending and handing the open
        /// reader to GetRecord(SqlDataReader, out). A failed ReadData returns false, but a failure
        /// inside GetRecord leaves this method as an exception, since it has no handler of its own.
        /// An empty table gives true with firstRecord null.
        /// </summary>
        public bool GetFirst(string colName, out ClsImage firstRecord)
        {
            firstRecord = null;
            SqlDataReader drd;
            if(!sqlEngine.ReadData("SELECT * FROM [Image]" + " ORDER BY " + colName, out drd))
                return false;
            if(!GetRecord(drd, out firstRecord))
                throw new Exception("Error in Get function");
            drd.Close();
            return true;
        }

        /// <summary>
        /// Like GetFirst, but rows are filtered by the raw sqlCondition placed after WHERE before
        /// sorting.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsImage firstRecord)
        {
            firstRecord = null;
            SqlDataReader drd;
            if(!sqlEngine.ReadData("SELECT * FROM [Image]" + " WHERE " + sqlCondition + " ORDER BY " + colName, out drd))
                return false;
            if(!GetRecord(drd, out firstRecord))
                throw new Exception("Error in Get function");
            drd.Close();
            return true;
        }

        /// <summary>
        /// Highest colName value: same steps as GetFirst with the sort reversed to DESC, so the
        /// first row read is the last one in ascending order.
        /// </summary>
        public bool GetLast(string colName, out ClsImage lastRecord)
        {
            lastRecord = null;
            SqlDataReader drd;
            if(!sqlEngine.ReadData("SELECT * FROM [Image]" + " ORDER BY " + colName + " DESC", out drd))
                return false;
            if(!GetRecord(drd, out lastRecord))
                throw new Exception("Error in Get function");
            drd.Close();
            return true;
        }

        /// <summary>
        /// GetLast restricted by a raw sqlCondition after WHERE.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsImage lastRecord)
        {
            lastRecord = null;
            SqlDataReader drd;
            if(!sqlEngine.ReadData("SELECT * FROM [Image]" + " WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out drd))
                return false;
            if(!GetRecord(drd, out lastRecord))
                throw new Exception("Error in Get function");
            drd.Close();
            return true;
        }

        /// <summary>
        /// Inserts this object as a new row with only the columns whose change flags are set;
        /// img_id is never listed, so the database assigns it. With no flagged column nothing is
        /// sent and the result is true, leaving img_id unchanged.
        /// </summary>
        public bool Add()
        {
            string QueryStr;
            string values = "";
            string columns = "";
            ArrayList parameters = new ArrayList();

            try {
                if(this.img_path_changed) {
                    columns += "img_path,";
                    // Strings go in as N'...' Unicode literals with single quotes doubled; a null
                    // value with its flag set is written as an empty string, not NULL.
                    values += "N'" + (this.img_path ?? "").Replace("'", "''") + "',";
                }

                if(this.img_localName_changed) {
                    columns += "img_localName,";
                    values += "N'" + (this.img_localName ?? "").Replace("'", "''") + "',";
                }

                if(this.img_p_id_changed) {
                    columns += "img_p_id,";
                    // img_p_id is also sent as a quoted literal; the value 7 gives N'7'.
                    values += "N'" + this.img_p_id + "',";
                }

                if(columns == "")
                    return true;
                else {
                    // Each fragment ends with a comma, so the last one is dropped; with img_path
                    // a.png and img_p_id 7 flagged, columns becomes img_path,img_p_id and values
                    // becomes N'a.png',N'7'.
                    columns = columns.Substring(0, columns.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    // The trailing select @@identity makes the batch return the identity value
                    // created by the insert, which ExecuteScalar hands back.
                    QueryStr = "INSERT INTO [Image] (" + columns + ") VALUES (" + values + ") select @@identity";
                    // parameters is created empty in this method and nothing is added to it, so
                    // the ExecuteScalar branch is the one that runs here.
                    if(parameters.Count == 0) {
                        this.img_id = int.Parse(sqlEngine.ExecuteScalar(QueryStr).ToString());
                        // A returned id of 0 or less is treated as a failed insert.
                        if(this.img_id <= 0)
                            throw new Exception("Error in Add function, can not execute sql statement");
                    } else
                    if(!sqlEngine.NonQueryCommand(QueryStr, parameters))
                        throw new Exception("Error in Add function, can not execute sql statement");
                    // The snapshot and flags are updated only after the insert succeeded, so a
                    // failed Add keeps its flags and can be retried.
                    oldData.img_id = this.img_id;
                    oldData.img_path = this.img_path;
                    oldData.img_localName = this.img_localName;
                    oldData.img_p_id = this.img_p_id;
                    this.ResetChangesFlags();
                    // Replication runs after the local insert and after the flags are cleared, and
                    // receives the same INSERT text, select @@identity included.
                    if(ClsFenmevik.replicationActive)
                        if(replicationActive)
                            if(parameters.Count == 0)
                                Replicate(QueryStr);
                            else
                                Replicate(QueryStr, parameters);
                    // This id lookup runs only on the parameter path; on the scalar path img_id
                    // was already set from ExecuteScalar.
                    if(parameters.Count != 0 && !sqlEngine.GetTopRecordID("[Image]", "img_id", ref df_img_id))
                        throw new Exception("Error in Add function, can't read id");
                    return true;
                }
            }
            catch(Exception ex) {
                if(debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string QueryStr;
            string values = "";
            string columns = "";
            ArrayList currentParameters = new ArrayList();

            try {
                if(this.img_path_changed) {
                    columns += "img_path,";
                    values += "N'" + (this.img_path ?? "").Replace("'", "''") + "',";
                }

                if(this.img_localName_changed) {
                    columns += "img_localName,";
                    values += "N'" + (this.img_localName ?? "").Replace("'", "''") + "',";
                }

                if(this.img_p_id_changed) {
                    columns += "img_p_id,";
                    values += "N'" + this.img_p_id + "',";
                }

                if(columns == "")
                    return true;
                else {
                    columns = columns.Substring(0, columns.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    QueryStr = "INSERT INTO [Image] (" + columns + ") VALUES (" + values + ")";
                    transactions.Add(QueryStr);
                    parameters.Add(currentParameters);
                    // The snapshot and flags are updated when the command is queued, not when it
                    // runs, so if the batch later fails this object still counts as saved.
                    oldData.img_id = this.img_id;
                    oldData.img_path = this.img_path;
                    oldData.img_localName = this.img_localName;
                    oldData.img_p_id = this.img_p_id;
                    this.ResetChangesFlags();
                    // The query and both lists go to ReplicateSqlCommands under the same two
                    // switches as in Add.
                    if(ClsFenmevik.replicationActive)
                        if(replicationActive)
                            if(currentParameters.Count == 0)
                                ReplicateSqlCommands(QueryStr, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(QueryStr, currentParameters, ref transactions, ref parameters);
                    return true;
                }
            }
            catch(Exception ex) {
                if(debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Deletes the row whose img_id equals the img_id property; with img_id 12 the statement is
        /// DELETE FROM [Image] WHERE img_id='12' once the trailing ' AND ' is cut. Flags are
        /// cleared, but oldData and the field values stay, so the object still holds the deleted
        /// row's data.
        /// </summary>
        public bool Delete()
        {
            string QueryStr;

            QueryStr = "DELETE FROM [Image] WHERE " + "img_id='" + this.img_id + "' AND ";
            QueryStr = QueryStr.Substring(0, QueryStr.Length - 5);
            try {
                // A false result from NonQueryCommand becomes an exception, so the method returns
                // false and replication is skipped.
                if(!sqlEngine.NonQueryCommand(QueryStr))
                    throw new Exception("Error in Delete function");
                this.ResetChangesFlags();
                if(ClsFenmevik.replicationActive)
                    if(replicationActive)
                        Replicate(QueryStr);
                return true;
            }
            catch(Exception ex) {
                if(debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Queues the same DELETE as Delete with an empty parameter list so transactions and
        /// parameters stay the same length; it neither clears flags nor touches oldData.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string QueryStr;

            QueryStr = "DELETE FROM [Image] WHERE " + "img_id='" + this.img_id + "' AND ";
            QueryStr = QueryStr.Substring(0, QueryStr.Length - 5);
            try {
                transactions.Add(QueryStr);
                parameters.Add(new ArrayList());
                if(ClsFenmevik.replicationActive)
                    if(replicationActive)
                        ReplicateSqlCommands(QueryStr, ref transactions, ref parameters);
                return true;
            }
            catch(Exception ex) {
                if(debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Writes only the flagged columns to the row whose img_id equals df_img_id. Values come
        /// from the df_ fields, and a null with its flag set becomes col=null, unlike Add, which
        /// writes an empty string.
        /// </summary>
        public bool Update()
        {
            string QueryStr;
            QueryStr = "UPDATE [Image] SET ";
            ArrayList parameters = new ArrayList();

            try {
                string colsValues = "";
                if(this.img_path_changed) {
                    // For img_path O'Hara the fragment is img_path=N'O''Hara', with its trailing
                    // comma.
                    if(this.df_img_path == null)
                        colsValues += "img_path=null,";
                    else
                        colsValues += "img_path=N'" + this.df_img_path.Replace("'", "''") + "',";
                }

                if(this.img_localName_changed) {
                    if(this.df_img_localName == null)
                        colsValues += "img_localName=null,";
                    else
                        colsValues += "img_localName=N'" + this.df_img_localName.Replace("'", "''") + "',";
                }

                // img_p_id is quoted like the strings; the value 7 gives img_p_id=N'7', with its
                // trailing comma.
                if(this.img_p_id_changed) {
                    if(this.df_img_p_id == null)
                        colsValues += "img_p_id=null,";
                    else
                        colsValues += "img_p_id=N'" + this.df_img_p_id + "',";
                }

                // Nothing flagged means no statement is sent, and the method reports success.
                if(colsValues == "")
                    return true;
                QueryStr += colsValues;
                // Drops the comma left by the last fragment before WHERE is appended; for img_p_id
                // 7 and df_img_id 12 the result is UPDATE [Image] SET img_p_id=N'7' WHERE
                // img_id='12'.
                if(QueryStr[QueryStr.Length - 1] == ',')
                    QueryStr = QueryStr.Substring(0, QueryStr.Length - 1);
                string condition = " WHERE ";
                condition += "img_id='" + this.df_img_id + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                QueryStr += condition;

                // parameters stays empty here, so NonQueryCommand without parameters is the call
                // made.
                if(parameters.Count == 0) {
                    if(!sqlEngine.NonQueryCommand(QueryStr))
                        throw new Exception("Error in Update function");
                } else
                if(!sqlEngine.NonQueryCommand(QueryStr, parameters))
                    throw new Exception("Error in Update function");
                // Only after a successful write does the snapshot take the current values and the
                // flags clear; on failure they stay set for a retry.
                oldData.img_id = this.img_id;
                oldData.img_path = this.img_path;
                oldData.img_localName = this.img_localName;
                oldData.img_p_id = this.img_p_id;
                this.ResetChangesFlags();
                // Replication receives the exact UPDATE text after the local update succeeded.
                if(ClsFenmevik.replicationActive)
                    if(replicationActive)
                        if(parameters.Count == 0)
                            Replicate(QueryStr);
                        else
                            Replicate(QueryStr, parameters);
                return true;
            }
            catch(Exception ex) {
                if(debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Queued counterpart of Update: builds the same SET and WHERE text and appends it, with an
        /// empty parameter list, to the two by-ref lists instead of executing it.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string QueryStr;
            QueryStr = "UPDATE [Image] SET ";
            ArrayList currentParameters = new ArrayList();

            try {
                string colsValues = "";
                if(this.img_path_changed) {
                    if(this.df_img_path == null)
                        colsValues += "img_path=null,";
                    else
                        colsValues += "img_path=N'" + this.df_img_path.Replace("'", "''") + "',";
                }

                if(this.img_localName_changed) {
                    if(this.df_img_localName == null)
                        colsValues += "img_localName=null,";
                    else
                        colsValues += "img_localName=N'" + this.df_img_localName.Replace("'", "''") + "',";
                }

                if(this.img_p_id_changed) {
                    if(this.df_img_p_id == null)
                        colsValues += "img_p_id=null,";
                    else
                        colsValues += "img_p_id=N'" + this.df_img_p_id + "',";
                }

                if(colsValues == "")
                    return true;
                QueryStr += colsValues;
                if(QueryStr[QueryStr.Length - 1] == ',')
                    QueryStr = QueryStr.Substring(0, QueryStr.Length - 1);
                string condition = " WHERE ";
                condition += "img_id='" + this.df_img_id + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                QueryStr += condition;
                // Appending to both lists together keeps entry i of parameters paired with entry i
                // of transactions.
                transactions.Add(QueryStr);
                parameters.Add(currentParameters);

                // As in AddSqlCommands, the object is marked saved at queuing time, before the
                // batch has run.
                oldData.img_id = this.img_id;
                oldData.img_path = this.img_path;
                oldData.img_localName = this.img_localName;
                oldData.img_p_id = this.img_p_id;
                this.ResetChangesFlags();
                // Queued replication goes through ReplicateSqlCommands only when both
                // replicationActive switches are on.
                if(ClsFenmevik.replicationActive)
                    if(replicationActive)
                        if(currentParameters.Count == 0)
                            ReplicateSqlCommands(QueryStr, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(QueryStr, currentParameters, ref transactions, ref parameters);
                return true;
            }
            catch(Exception ex) {
                if(debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode)
                    throw ex;
            }
            return false;
        }
    }
}
