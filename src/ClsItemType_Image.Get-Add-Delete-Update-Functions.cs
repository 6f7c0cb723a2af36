/*
 * Loads, navigates, inserts, deletes and updates rows of the ItemType_Image table for
 * ClsItemType_Image objects. The readers map each column into a new object, turning a database
 * null into 0 for the id and null for the other fields. They copy each value into oldData and then
 * clear the change flags. The writers build SQL only from fields whose change flags are set, then
 * either run it through the shared sqlEngine or append it to caller-supplied statement and
 * parameter lists, after which they sync oldData, clear the flags and optionally replicate. Errors
 * are shown in a message box when debugMode is set and rethrown when debugExceptionsMode is set;
 * otherwise they become a false return.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.IO;
using GenericDBEngine;

// ClsFenmevik

static public partial class ClsFenmevik
{

    public partial class ClsItemType_Image
    {

        /// <summary>
        /// Static readers that need no instance; each reports success as a bool and hands its
        /// result back through an out parameter.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Returns true with a filled object when a row matches, true with a null object when
            /// none does, and false with a null object when anything throws. Only the first
            /// matching row is read, so any ORDER BY inside the condition decides which row that
            /// is.
            /// </summary>
            static public bool GetRecord(string condition, out ClsItemType_Image ItemType_Image)
            {
                SqlDataReader readdr;

                ItemType_Image = new ClsItemType_Image();

                string getstmt =
                    "SELECT * FROM [ItemType_Image]";

                // The condition text is appended as given and must be a valid SQL predicate such
                // as itimg_type_id='5'; an empty condition leaves a bare WHERE, the query fails
                // and control reaches the catch block.
                getstmt += " WHERE " + condition;

                try
                {
                    // Unlike every other reader here, this one builds its own SqlEngine from
                    // connectionString instead of using the shared sqlEngine.
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

                    // A false result from ReadData is turned into an exception so it takes the
                    // same catch path as any other failure.
                    if (!sqlEngine.ReadData(getstmt, out readdr))
                        throw (new Exception("Error in Get function"));
                    // Only one Read call is made, so any further matching rows are ignored.
                    if (readdr.Read())
                    {

                        if (!Convert.IsDBNull(readdr["itimg_type_id"]))
                        {
                            // The value goes through its text form before conversion; a DB null is
                            // stored as 0 rather than causing an error.
                            ItemType_Image.itimg_type_id = Convert.ToInt64(readdr["itimg_type_id"].ToString());
                        }
                        else
                            ItemType_Image.itimg_type_id = 0;
                        // Copying the loaded value into oldData records the row as it stood in the
                        // database when it was read.
                        ItemType_Image.oldData.itimg_type_id = ItemType_Image.itimg_type_id;

                        if (!Convert.IsDBNull(readdr["itimg_image_url"]))
                        {
                            ItemType_Image.itimg_image_url = Convert.ToString(readdr["itimg_image_url"].ToString());
                        }
                        else
                            ItemType_Image.itimg_image_url = null;
                        ItemType_Image.oldData.itimg_image_url = ItemType_Image.itimg_image_url;

                        if (!Convert.IsDBNull(readdr["itimg_image_uploaded"]))
                        {
                            // Convert.ToByte on the text accepts only whole numbers from 0 to 255;
                            // anything else throws OverflowException or FormatException, which
                            // lands in the catch block so the method returns false.
                            ItemType_Image.itimg_image_uploaded = Convert.ToByte(readdr["itimg_image_uploaded"].ToString());
                        }
                        else
                            ItemType_Image.itimg_image_uploaded = null;
                        ItemType_Image.oldData.itimg_image_uploaded = ItemType_Image.itimg_image_uploaded;

                        if (!Convert.IsDBNull(readdr["itimg_status"]))
                        {
                            ItemType_Image.itimg_status = Convert.ToByte(readdr["itimg_status"].ToString());
                        }
                        else
                            ItemType_Image.itimg_status = null;
                        ItemType_Image.oldData.itimg_status = ItemType_Image.itimg_status;

                        // The flags are cleared after every field has been assigned, so a freshly
                        // loaded record starts with no pending changes and Add or Update on it
                        // writes nothing.
                        ItemType_Image.ResetChangesFlags();

                    }
                    else
                        ItemType_Image = null;
                    readdr.Close();
                    return true;
                }
                catch (Exception _Exception)
                {
                    // When neither debug flag is set the exception is swallowed and execution
                    // falls through to the false return below.
                    if (debugMode)
                        MessageBox.Show(_Exception.Message);
                    if (debugExceptionsMode)
                        throw (_Exception);
                }
                // On failure the caller always gets a null record; only the false return tells
                // this apart from the no-match case.
                ItemType_Image = null;
                return false;
            }
            /// <summary>
            /// Applies the same filter rules as GetRecord but maps every matching row into its own
            /// object and collects them all. It uses the shared sqlEngine; no match gives true with
            /// an empty list.
            /// </summary>
            static public bool GetRecords(string condition, out System.Collections.ArrayList ItemType_ImageRecords)
            {
                // The list is created before the query runs, so after a failure the caller
                // receives the rows added before the exception rather than a null list.
                ItemType_ImageRecords = new System.Collections.ArrayList();

                ClsItemType_Image ItemType_Image;

                string getstmt =
                    "SELECT * FROM [ItemType_Image]";

                getstmt += " WHERE " + condition;

                SqlDataReader readdr;

                try
                {
                    if (!sqlEngine.ReadData(getstmt, out readdr))
                        throw (new Exception("Error in Get function"));

                    while (readdr.Read())
                    {

                        // A fresh object per row is needed; reusing one instance would add the
                        // same reference to the list for every row.
                        ItemType_Image = new ClsItemType_Image();
                        if (!Convert.IsDBNull(readdr["itimg_type_id"]))
                        {
                            ItemType_Image.itimg_type_id = Convert.ToInt64(readdr["itimg_type_id"].ToString());
                        }
                        else
                            ItemType_Image.itimg_type_id = 0;
                        ItemType_Image.oldData.itimg_type_id = ItemType_Image.itimg_type_id;
                        if (!Convert.IsDBNull(readdr["itimg_image_url"]))
                        {
                            ItemType_Image.itimg_image_url = Convert.ToString(readdr["itimg_image_url"].ToString());
                        }
                        else
                            ItemType_Image.itimg_image_url = null;
                        ItemType_Image.oldData.itimg_image_url = ItemType_Image.itimg_image_url;
                        if (!Convert.IsDBNull(readdr["itimg_image_uploaded"]))
                        {
                            ItemType_Image.itimg_image_uploaded = Convert.ToByte(readdr["itimg_image_uploaded"].ToString());
                        }
                        else
                            ItemType_Image.itimg_image_uploaded = null;
                        ItemType_Image.oldData.itimg_image_uploaded = ItemType_Image.itimg_image_uploaded;
                        if (!Convert.IsDBNull(readdr["itimg_status"]))
                        {
                            ItemType_Image.itimg_status = Convert.ToByte(readdr["itimg_status"].ToString());
                        }
                        else
                            ItemType_Image.itimg_status = null;
                        ItemType_Image.oldData.itimg_status = ItemType_Image.itimg_status;

                        // Each row is reset on its own, so every object in the list starts with no
                        // pending changes.
                        ItemType_Image.ResetChangesFlags();

                        ItemType_ImageRecords.Add(ItemType_Image);
                    }
                    readdr.Close();
                    return true;
                }
                catch (Exception _Exception)
                {
                    if (debugMode)
                        MessageBox.Show(_Exception.Message);
                    if (debugExceptionsMode)
                        throw (_Exception);
                }
                return false;
            }

            /// <summary>
            /// Reads every row of the table with no WHERE clause; an empty table yields true with
            /// an empty list.
            /// </summary>
            static public bool GetAll(out System.Collections.ArrayList ItemType_ImageRecords)
            {
                ItemType_ImageRecords = new System.Collections.ArrayList();

                ClsItemType_Image ItemType_Image;

                string getstmt =
                    "SELECT * FROM [ItemType_Image]";

                SqlDataReader readdr;

                try
                {
                    if (!sqlEngine.ReadData(getstmt, out readdr))
                        throw (new Exception("Error in Get function"));

                    while (readdr.Read())
                    {

                        ItemType_Image = new ClsItemType_Image();
                        if (!Convert.IsDBNull(readdr["itimg_type_id"]))
                        {
                            ItemType_Image.itimg_type_id = Convert.ToInt64(readdr["itimg_type_id"].ToString());
                        }
                        else
                            ItemType_Image.itimg_type_id = 0;
                        ItemType_Image.oldData.itimg_type_id = ItemType_Image.itimg_type_id;
                        if (!Convert.IsDBNull(readdr["itimg_image_url"]))
                        {
                            ItemType_Image.itimg_image_url = Convert.ToString(readdr["itimg_image_url"].ToString());
                        }
                        else
                            ItemType_Image.itimg_image_url = null;
                        ItemType_Image.oldData.itimg_image_url = ItemType_Image.itimg_image_url;
                        if (!Convert.IsDBNull(readdr["itimg_image_uploaded"]))
                        {
                            ItemType_Image.itimg_image_uploaded = Convert.ToByte(readdr["itimg_image_uploaded"].ToString());
                        }
                        else
                            ItemType_Image.itimg_image_uploaded = null;
                        ItemType_Image.oldData.itimg_image_uploaded = ItemType_Image.itimg_image_uploaded;
                        if (!Convert.IsDBNull(readdr["itimg_status"]))
                        {
                            ItemType_Image.itimg_status = Convert.ToByte(readdr["itimg_status"].ToString());
                        }
                        else
                            ItemType_Image.itimg_status = null;
                        ItemType_Image.oldData.itimg_status = ItemType_Image.itimg_status;

                        ItemType_Image.ResetChangesFlags();

                        ItemType_ImageRecords.Add(ItemType_Image);
                    }
                    readdr.Close();
                    if (ItemType_ImageRecords.Count == 0)
                        ItemType_Image = null;
                    return true;
                }
                catch (Exception _Exception)
                {
                    if (debugMode)
                        MessageBox.Show(_Exception.Message);
                    if (debugExceptionsMode)
                        throw (_Exception);
                }
                return false;
            }
        }


        // Navigation

        public bool GetRecords(string condition, out System.Collections.ArrayList ItemType_ImageRecords)
        {

            // Instance counterpart of Functions.GetRecords with the same query and mapping; the
            // object it is called on is left untouched, and each row becomes a new object in the
            // list.
            ItemType_ImageRecords = new System.Collections.ArrayList();

            ClsItemType_Image ItemType_Image;

            string getstmt =
                "SELECT * FROM [ItemType_Image]";

            getstmt += " WHERE " + condition;

            SqlDataReader readdr;

            try
            {
                if (!sqlEngine.ReadData(getstmt, out readdr))
                    throw (new Exception("Error in Get function"));

                while (readdr.Read())
                {

                    ItemType_Image = new ClsItemType_Image();
                    if (!Convert.IsDBNull(readdr["itimg_type_id"]))
                    {
                        ItemType_Image.itimg_type_id = Convert.ToInt64(readdr["itimg_type_id"].ToString());
                    }
                    else
                        ItemType_Image.itimg_type_id = 0;
                    ItemType_Image.oldData.itimg_type_id = ItemType_Image.itimg_type_id;
                    if (!Convert.IsDBNull(readdr["itimg_image_url"]))
                    {
                        ItemType_Image.itimg_image_url = Convert.ToString(readdr["itimg_image_url"].ToString());
                    }
                    else
                        ItemType_Image.itimg_image_url = null;
                    ItemType_Image.oldData.itimg_image_url = ItemType_Image.itimg_image_url;
                    if (!Convert.IsDBNull(readdr["itimg_image_uploaded"]))
                    {
                        ItemType_Image.itimg_image_uploaded = Convert.ToByte(readdr["itimg_image_uploaded"].ToString());
                    }
                    else
                        ItemType_Image.itimg_image_uploaded = null;
                    ItemType_Image.oldData.itimg_image_uploaded = ItemType_Image.itimg_image_uploaded;
                    if (!Convert.IsDBNull(readdr["itimg_status"]))
                    {
                        ItemType_Image.itimg_status = Convert.ToByte(readdr["itimg_status"].ToString());
                    }
                    else
                        ItemType_Image.itimg_status = null;
                    ItemType_Image.oldData.itimg_status = ItemType_Image.itimg_status;

                    ItemType_Image.ResetChangesFlags();

                    ItemType_ImageRecords.Add(ItemType_Image);
                }
                readdr.Close();
                return true;
            }
            catch (Exception _Exception)
            {

                if (debugMode)
                    MessageBox.Show(_Exception.Message);
                if (debugExceptionsMode)
                    throw (_Exception);

            }
            return false;
        }

        /// <summary>
        /// Instance counterpart of Functions.GetAll, returning every row of the table unfiltered.
        /// </summary>
        public bool GetAll(out System.Collections.ArrayList ItemType_ImageRecords)
        {

            ItemType_ImageRecords = new System.Collections.ArrayList();

            ClsItemType_Image ItemType_Image;

            string getstmt =
                "SELECT * FROM [ItemType_Image]";

            SqlDataReader readdr;

            try
            {
                if (!sqlEngine.ReadData(getstmt, out readdr))
                    throw (new Exception("Error in Get function"));

                while (readdr.Read())
                {

                    ItemType_Image = new ClsItemType_Image();
                    if (!Convert.IsDBNull(readdr["itimg_type_id"]))
                    {
                        ItemType_Image.itimg_type_id = Convert.ToInt64(readdr["itimg_type_id"].ToString());
                    }
                    else
                        ItemType_Image.itimg_type_id = 0;
                    ItemType_Image.oldData.itimg_type_id = ItemType_Image.itimg_type_id;
                    if (!Convert.IsDBNull(readdr["itimg_image_url"]))
                    {
                        ItemType_Image.itimg_image_url = Convert.ToString(readdr["itimg_image_url"].ToString());
                    }
                    else
                        ItemType_Image.itimg_image_url = null;
                    ItemType_Image.oldData.itimg_image_url = ItemType_Image.itimg_image_url;
                    if (!Convert.IsDBNull(readdr["itimg_image_uploaded"]))
                    {
                        ItemType_Image.itimg_image_uploaded = Convert.ToByte(readdr["itimg_image_uploaded"].ToString());
                    }
                    else
                        ItemType_Image.itimg_image_uploaded = null;
                    ItemType_Image.oldData.itimg_image_uploaded = ItemType_Image.itimg_image_uploaded;
                    if (!Convert.IsDBNull(readdr["itimg_status"]))
                    {
                        ItemType_Image.itimg_status = Convert.ToByte(readdr["itimg_status"].ToString());
                    }
                    else
                        ItemType_Image.itimg_status = null;
                    ItemType_Image.oldData.itimg_status = ItemType_Image.itimg_status;

                    ItemType_Image.ResetChangesFlags();

                    ItemType_ImageRecords.Add(ItemType_Image);
                }
                readdr.Close();
                if (ItemType_ImageRecords.Count == 0)
                    ItemType_Image = null;
                return true;
            }
            catch (Exception _Exception)
            {

                if (debugMode)
                    MessageBox.Show(_Exception.Message);
                if (debugExceptionsMode)
                    throw (_Exception);

            }
            return false;
        }
        /// <summary>
        /// Finds the record after cmpValue in colName order by asking for greater values sorted
        /// ascending and letting GetRecord take the first. Quotes in cmpValue are doubled so the
        /// value stays inside the literal. For example, colName itimg_image_url with cmpValue O'x
        /// gives itimg_image_url&gt;'O''x' ORDER BY itimg_image_url. A null cmpValue produces an
        /// empty literal ''. colName is inserted as given.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsItemType_Image nextRecord)
        {
            return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// sqlCondition is placed unbracketed between the comparison and ORDER BY, so a condition
        /// containing OR needs its own parentheses to stay tied to the comparison.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsItemType_Image nextRecord)
        {
            return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// Mirror of GetNext: it asks for smaller values sorted descending, so the first row read
        /// is the nearest smaller one.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsItemType_Image prevRecord)
        {
            return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }
        /// <summary>
        /// Same as the three-argument GetPrevious with sqlCondition ANDed on; the same parenthesis
        /// rule as GetNext applies.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsItemType_Image prevRecord)
        {
            return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }
        /// <summary>
        /// Sorts the whole table by colName and passes the open reader to the GetRecord overload
        /// that takes a SqlDataReader. A false from ReadData returns false quietly. A false from
        /// that overload throws, and nothing in this method catches the exception, so it reaches
        /// the caller.
        /// </summary>
        public bool GetFirst(string colName, out ClsItemType_Image firstRecord)
        {
            // Set up front so the out value is null whenever ReadData fails.
            firstRecord = null;

            if (!sqlEngine.ReadData("SELECT * FROM [ItemType_Image] ORDER BY " + colName, out SqlDataReader readdr))
                return false;
            if (!GetRecord(readdr, out firstRecord))
                throw (new Exception("Error in Get function"));

            readdr.Close();
            return true;
        }

        /// <summary>
        /// Same as GetFirst, with sqlCondition inserted as the WHERE clause before the ORDER BY.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsItemType_Image firstRecord)
        {
            firstRecord = null;

            if (!sqlEngine.ReadData("SELECT * FROM [ItemType_Image] WHERE " + sqlCondition + " ORDER BY " + colName, out SqlDataReader readdr))
                return false;
            if (!GetRecord(readdr, out firstRecord))
                throw (new Exception("Error in Get function"));

            readdr.Close();
            return true;
        }
        /// <summary>
        /// Sorting descending makes the first row read the last one in colName order.
        /// </summary>
        public bool GetLast(string colName, out ClsItemType_Image lastRecord)
        {
            lastRecord = null;

            if (!sqlEngine.ReadData("SELECT * FROM [ItemType_Image] ORDER BY " + colName + " DESC", out SqlDataReader readdr))
                return false;
            if (!GetRecord(readdr, out lastRecord))
                throw (new Exception("Error in Get function"));

            readdr.Close();
            return true;
        }
        /// <summary>
        /// Same as GetLast, with sqlCondition inserted as the WHERE clause before the descending
        /// ORDER BY.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsItemType_Image lastRecord)
        {
            lastRecord = null;

            if (!sqlEngine.ReadData("SELECT * FROM [ItemType_Image] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out SqlDataReader readdr))
                return false;
            if (!GetRecord(readdr, out lastRecord))
                throw (new Exception("Error in Get function"));

            readdr.Close();
            return true;
        }

        //Add

        public bool Add()
        {

            // Inserts only the columns whose change flags are set, leaving the others to the table
            // defaults. With no flag set, the method returns true without touching the database.
            string addstmt, fieldNames = "", fieldValues = "";

            SqlParameter prm;
            ArrayList prms = new ArrayList();


            try
            {

                if (itimg_type_id_changed)
                {
                    fieldNames += "itimg_type_id,";
                    // Numeric values are written as N'...' string literals spliced into the
                    // statement text.
                    fieldValues += "N'" + itimg_type_id.ToString() + "',";
                }
                //itimg_image_url
                if (itimg_image_url_changed)
                {
                    fieldNames += "itimg_image_url,";
                    // The URL is the only field bound as a SqlParameter rather than spliced into
                    // the text; a null URL is sent as an empty string.
                    fieldValues += "@itimg_image_url,";
                    prm = new SqlParameter("@itimg_image_url", itimg_image_url ?? "");
                    prms.Add(prm);
                }
                if (itimg_image_uploaded_changed)
                {
                    fieldNames += "itimg_image_uploaded,";
                    // itimg_image_uploaded is a nullable byte; when it is null its ToString is
                    // empty, so the literal becomes N''.
                    fieldValues += "N'" + itimg_image_uploaded.ToString() + "',";
                }
                if (itimg_status_changed)
                {
                    fieldNames += "itimg_status,";
                    fieldValues += "N'" + itimg_status.ToString() + "',";
                }

                // This check must come before the trimming below, which needs at least one
                // character to remove.
                if (fieldNames == "")

                    return true;

                // Removes the trailing comma left by the last field; for example
                // 'itimg_type_id,itimg_status,' becomes 'itimg_type_id,itimg_status'.
                fieldNames = fieldNames.Substring(0, fieldNames.Length - 1);
                fieldValues = fieldValues.Substring(0, fieldValues.Length - 1);

                // With id 5 and status 1 flagged this yields INSERT INTO [ItemType_Image]
                // (itimg_type_id,itimg_status) VALUES (N'5',N'1').
                addstmt = "INSERT INTO [ItemType_Image] (" + fieldNames + ") VALUES (" + fieldValues + ")";

                // The NonQueryCommand overload is chosen by whether a parameter was collected,
                // which depends only on whether the URL was flagged.
                if (prms.Count == 0)
                {

                    if (!sqlEngine.NonQueryCommand(addstmt))
                        throw (new Exception("Error in Add function, can not execute sql statement"));

                }
                else
                {

                    if (!sqlEngine.NonQueryCommand(addstmt, prms))
                        throw (new Exception("Error in Add function, can not execute sql statement"));

                }

                // After a successful insert oldData is brought in line with the current values, so
                // the object reflects what is now stored.
                oldData.itimg_type_id = itimg_type_id;

                oldData.itimg_image_url = itimg_image_url;

                oldData.itimg_image_uploaded = itimg_image_uploaded;

                oldData.itimg_status = itimg_status;


                // Flags are cleared only once the command has succeeded; if it throws they stay
                // set and a later call tries the same insert again.
                ResetChangesFlags();

                // Replication runs only when both ClsFenmevik.replicationActive and this class's
                // own static replicationActive are true. The else pairs with the innermost if and
                // picks the parameterised Replicate overload when the URL was bound.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (prms.Count == 0)
                            Replicate(addstmt);
                        else
                            Replicate(addstmt, prms);

                return true;
            }
            catch (Exception _Exception)
            {
                if (debugMode)
                    MessageBox.Show(_Exception.Message);
                if (debugExceptionsMode)
                    throw (_Exception);
            }
            return false;
        }
        /// <summary>
        /// Builds the same INSERT as Add but queues it instead of running it. The statement goes
        /// onto transactions and its parameter list onto parameters, so the two lists stay
        /// index-aligned for whatever executes them.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {

            string addstmt, fieldNames = "", fieldValues = "";

            SqlParameter prm;
            ArrayList prms = new ArrayList();


            try
            {

                if (itimg_type_id_changed)
                {
                    fieldNames += "itimg_type_id,";
                    fieldValues += "N'" + itimg_type_id.ToString() + "',";
                }
                //itimg_image_url
                if (itimg_image_url_changed)
                {
                    fieldNames += "itimg_image_url,";
                    fieldValues += "@itimg_image_url,";
                    prm = new SqlParameter("@itimg_image_url", itimg_image_url ?? "");
                    prms.Add(prm);
                }
                if (itimg_image_uploaded_changed)
                {
                    fieldNames += "itimg_image_uploaded,";
                    fieldValues += "N'" + itimg_image_uploaded.ToString() + "',";
                }
                if (itimg_status_changed)
                {
                    fieldNames += "itimg_status,";
                    fieldValues += "N'" + itimg_status.ToString() + "',";
                }

                if (fieldNames == "")

                    return true;

                fieldNames = fieldNames.Substring(0, fieldNames.Length - 1);
                fieldValues = fieldValues.Substring(0, fieldValues.Length - 1);

                addstmt = "INSERT INTO [ItemType_Image] (" + fieldNames + ") VALUES (" + fieldValues + ")";

                // The parameter list is always appended, even when empty, so each statement keeps
                // a matching entry at the same index.
                transactions.Add(addstmt);
                parameters.Add(prms);

                // oldData and the flags are updated as soon as the statement is queued, not when
                // the batch executes; a second call before execution therefore queues nothing.
                oldData.itimg_type_id = itimg_type_id;

                oldData.itimg_image_url = itimg_image_url;

                oldData.itimg_image_uploaded = itimg_image_uploaded;

                oldData.itimg_status = itimg_status;


                ResetChangesFlags();

                // ReplicateSqlCommands is given the same two lists only after the insert has been
                // queued. It uses the same double switch as Add.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (prms.Count == 0)
                            ReplicateSqlCommands(addstmt, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(addstmt, prms, ref transactions, ref parameters);

                return true;
            }
            catch (Exception _Exception)
            {
                if (debugMode)
                    MessageBox.Show(_Exception.Message);
                if (debugExceptionsMode)
                    throw (_Exception);
            }
            return false;
        }

        /// <summary>
        /// Deletes the row whose itimg_type_id matches the current value. Only the id is used to
        /// find the row.
        /// </summary>
        public bool Delete()
        {
            string delstmt = "DELETE FROM [ItemType_Image] WHERE " + "itimg_type_id='" + itimg_type_id.ToString() + "' AND ";
            // Cuts the five-character trailing ' AND ', so for id 5 the statement becomes DELETE
            // FROM [ItemType_Image] WHERE itimg_type_id='5'.
            delstmt = delstmt.Substring(0, delstmt.Length - 5);

            try
            {
                if (!sqlEngine.NonQueryCommand(delstmt))
                    throw (new Exception("Error in Delete function"));
                // Only the change flags are cleared; the field values and oldData still hold the
                // deleted row's data.
                ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        Replicate(delstmt);
                return true;
            }
            catch (Exception _Exception)
            {
                if (debugMode)
                    MessageBox.Show(_Exception.Message);
                if (debugExceptionsMode)
                    throw (_Exception);
            }
            return false;
        }

        /// <summary>
        /// Queues the same DELETE as Delete instead of running it. Unlike Delete, it leaves the
        /// change flags as they are.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string delstmt = "DELETE FROM [ItemType_Image] WHERE " + "itimg_type_id='" + itimg_type_id.ToString() + "' AND ";
            delstmt = delstmt.Substring(0, delstmt.Length - 5);

            try
            {


                transactions.Add(delstmt);
                // An empty parameter list is added so parameters stays index-aligned with
                // transactions.
                parameters.Add(new ArrayList());
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ReplicateSqlCommands(delstmt, ref transactions, ref parameters);

                return true;
            }
            catch (Exception _Exception)
            {
                if (debugMode)
                    MessageBox.Show(_Exception.Message);
                if (debugExceptionsMode)
                    throw (_Exception);
            }
            return false;
        }
        //Update

        public bool Update()
        {
            // Builds one SET clause per flagged column. A null backing field is written as SQL
            // null rather than as a value.
            string updtstmt = "UPDATE [ItemType_Image] SET ";

            SqlParameter prm;
            ArrayList prms = new ArrayList();

            try
            {
                string values;
                values = "";

                if (itimg_type_id_changed)
                {
                    //itimg_type_id
                    if (df_itimg_type_id == null)
                    {
                        values += "itimg_type_id=null,";

                    }
                    else
                    {
                        values += "itimg_type_id=N'" + df_itimg_type_id.ToString() + "',";

                    }

                }
                //itimg_image_url
                if (itimg_image_url_changed)
                {
                    // A null URL is written as a literal null here, whereas Add stores an empty
                    // string. A non-null URL goes through the @itimg_image_url parameter.
                    if (df_itimg_image_url == null)
                    {
                        values += "itimg_image_url=null,";

                    }
                    else
                    {
                        values += "itimg_image_url=@itimg_image_url,";
                        prm = new SqlParameter("@itimg_image_url", df_itimg_image_url);
                        prms.Add(prm);

                    }

                }
                if (itimg_image_uploaded_changed)
                {
                    if (df_itimg_image_uploaded == null)
                    {
                        values += "itimg_image_uploaded=null,";

                    }
                    else
                    {
                        values += "itimg_image_uploaded=N'" + df_itimg_image_uploaded.ToString() + "',";

                    }

                }
                if (itimg_status_changed)
                {
                    if (df_itimg_status == null)
                    {
                        values += "itimg_status=null,";

                    }
                    else
                    {
                        values += "itimg_status=N'" + df_itimg_status.ToString() + "',";

                    }

                }

                // With no flagged column there is nothing to write, and this is reported as
                // success.
                if (values == "")

                    return true;

                updtstmt += values;
                // Drops the trailing comma left by the last SET clause.
                if (updtstmt[updtstmt.Length - 1] == ',')
                    updtstmt = updtstmt.Substring(0, updtstmt.Length - 1);



                string condition;
                condition = " WHERE ";
                // The row is found by the current df_itimg_type_id, and the trailing ' AND ' is
                // cut next. For example, with id 5 and status changed to 2 the result is UPDATE
                // [ItemType_Image] SET itimg_status=N'2' WHERE itimg_type_id='5'.
                condition += "itimg_type_id='" + df_itimg_type_id.ToString() + "' AND ";

                condition = condition.Substring(0, condition.Length - 5);

                updtstmt += condition;

                // As in Add, the overload depends only on whether the URL was bound as a
                // parameter.
                if (prms.Count == 0)
                {

                    if (!sqlEngine.NonQueryCommand(updtstmt))
                        throw (new Exception("Error in Update function"));

                }
                else
                {

                    if (!sqlEngine.NonQueryCommand(updtstmt, prms))
                        throw (new Exception("Error in Update function"));

                }

                // oldData is refreshed from the properties only after the command succeeds; on
                // failure both it and the flags are left as they were.
                oldData.itimg_type_id = itimg_type_id;

                oldData.itimg_image_url = itimg_image_url;

                oldData.itimg_image_uploaded = itimg_image_uploaded;

                oldData.itimg_status = itimg_status;


                ResetChangesFlags();

                // Uses the same double replication switch as Add and picks the parameterised
                // overload when the URL was bound.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (prms.Count == 0)
                            Replicate(updtstmt);
                        else
                            Replicate(updtstmt, prms);


                return true;

            }
            catch (Exception _Exception)
            {

                if (debugMode)
                    MessageBox.Show(_Exception.Message);
                if (debugExceptionsMode)
                    throw (_Exception);

            }

            return false;

        }
        /// <summary>
        /// Queue-based twin of Update: it builds the identical UPDATE statement and appends it to
        /// transactions and parameters instead of executing it.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string updtstmt = "UPDATE [ItemType_Image] SET ";

            SqlParameter prm;
            ArrayList prms = new ArrayList();

            try
            {
                string values;
                values = "";

                if (itimg_type_id_changed)
                {
                    //itimg_type_id
                    if (df_itimg_type_id == null)
                    {
                        values += "itimg_type_id=null,";

                    }
                    else
                    {
                        values += "itimg_type_id=N'" + df_itimg_type_id.ToString() + "',";

                    }

                }
                //itimg_image_url
                if (itimg_image_url_changed)
                {
                    if (df_itimg_image_url == null)
                    {
                        values += "itimg_image_url=null,";

                    }
                    else
                    {
                        values += "itimg_image_url=@itimg_image_url,";
                        prm = new SqlParameter("@itimg_image_url", df_itimg_image_url);
                        prms.Add(prm);

                    }

                }
                if (itimg_image_uploaded_changed)
                {
                    if (df_itimg_image_uploaded == null)
                    {
                        values += "itimg_image_uploaded=null,";

                    }
                    else
                    {
                        values += "itimg_image_uploaded=N'" + df_itimg_image_uploaded.ToString() + "',";

                    }

                }
                if (itimg_status_changed)
                {
                    if (df_itimg_status == null)
                    {
                        values += "itimg_status=null,";

                    }
                    else
                    {
                        values += "itimg_status=N'" + df_itimg_status.ToString() + "',";

                    }

                }

                if (values == "")

                    return true;

                updtstmt += values;
                if (updtstmt[updtstmt.Length - 1] == ',')
                    updtstmt = updtstmt.Substring(0, updtstmt.Length - 1);



                string condition;
                condition = " WHERE ";
                condition += "itimg_type_id='" + df_itimg_type_id.ToString() + "' AND ";

                condition = condition.Substring(0, condition.Length - 5);

                updtstmt += condition;
                // The statement and its parameter list are appended at matching positions, even
                // when the list is empty.
                transactions.Add(updtstmt);
                parameters.Add(prms);

                // As in AddSqlCommands, oldData and the flags change at queue time, before the
                // batch runs.
                oldData.itimg_type_id = itimg_type_id;

                oldData.itimg_image_url = itimg_image_url;

                oldData.itimg_image_uploaded = itimg_image_uploaded;

                oldData.itimg_status = itimg_status;


                ResetChangesFlags();

                // ReplicateSqlCommands receives the same lists after the update has been queued.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (prms.Count == 0)
                            ReplicateSqlCommands(updtstmt, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(updtstmt, prms, ref transactions, ref parameters);


                return true;

            }
            catch (Exception _Exception)
            {

                if (debugMode)
                    MessageBox.Show(_Exception.Message);
                if (debugExceptionsMode)
                    throw (_Exception);

            }

            return false;

        }

        /// <summary>
        /// Static, so turning it off stops replication for every ClsItemType_Image instance; it
        /// works together with ClsFenmevik.replicationActive, and both must be true.
        /// </summary>
        public static bool replicationActive = true;
        /// <summary>
        /// The table's column names as strings, matching those read by the mapping code and
        /// suitable for the colName arguments of the navigation methods.
        /// </summary>
        public static class Column_Names
        {
            static public string itimg_type_id => "itimg_type_id";
            static public string itimg_image_url => "itimg_image_url";
            static public string itimg_image_uploaded => "itimg_image_uploaded";
            static public string itimg_status => "itimg_status";
        }

        //Handling Old Data
        [Serializable]
        private class OldData
        {
            /// <summary>
            /// These defaults match how the readers treat database nulls: 0 for the id and null for
            /// the other fields.
            /// </summary>
            public System.Int64 itimg_type_id = 0;
            public System.String itimg_image_url;
            public System.Byte? itimg_image_uploaded = null;
            public System.Byte? itimg_status = null;

        }
    }
}
