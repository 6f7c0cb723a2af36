/*
 * Maps rows of the sysdiagrams table to ClsSysdiagrams objects and writes changed objects back.
 * The readers run a SELECT, copy each column into a new object, store the same values in its
 * oldData snapshot and clear the change flags. Add, Update and Delete build SQL text from the
 * fields whose changed flags are set and run it through sqlEngine. After success they refresh
 * oldData, clear the flags, and pass the same command to replication when both replicationActive
 * switches are on. The SqlCommands variants instead append the command and its parameter list to
 * two caller-owned lists kept in step, for the caller to run later.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;  
using GenericDBEngine;

/// <summary>
/// Summary description for Class sysdiagrams
/// </summary>
public static partial class ClsFenmevik
{
    public partial class ClsSysdiagrams
    {
        /// <summary>
        /// Per-table switch: the write methods below replicate only when this and
        /// ClsFenmevik.replicationActive are both true, so setting it false stops replication from
        /// this class while the shared switch stays on.
        /// </summary>
        public static bool replicationActive = true ;

        #region ColumnNames

        /// <summary>
        /// Each property returns the literal column name, the same text the readers below use as
        /// the reader index, so callers can pass it as colName to GetFirst, GetLast, GetNext or
        /// GetPrevious.
        /// </summary>
        public static class Column_Names
        {
            
            public static string name 
            {
                get
                {
                    return "name";
                }
            }
            
            public static string principal_id 
            {
                get
                {
                    return "principal_id";
                }
            }
            
            public static string diagram_id 
            {
                get
                {
                    return "diagram_id";
                }
            }
            
            public static string version 
            {
                get
                {
                    return "version";
                }
            }
            
            public static string definition 
            {
                get
                {
                    return "definition";
                }
            }
            
        }

        #endregion
        
        #region OldData

        /// <summary>
        /// Snapshot of the column values as last read or written; every reader and every successful
        /// write method copies the current values here. Its fields start at 0 or null until one of
        /// those copies runs.
        /// </summary>
        [Serializable()]
        private class OldData
        {
            public string name;
            public int principal_id = 0;
            public int diagram_id = 0;
            public int? version = null;
            public Image definition;
            public OldData()
            { }
        }

        #endregion

        #region methods

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b and is written as N'a''b'. Null passes through as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends condition after WHERE unchanged, so it must be a complete, non-empty SQL
        /// predicate such as diagram_id&gt;3. Returns true with an empty list when no row matches;
        /// the list holds ClsSysdiagrams objects.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList sysdiagramsRecords)
        {
            sysdiagramsRecords = new ArrayList();
            ClsSysdiagrams sysdiagrams;
            string sqlCommand = "SELECT * FROM [sysdiagrams]";

            sqlCommand += " WHERE " + condition;

            SqlDataReader dataRecord;
            try
            {
                // A false result from ReadData is turned into an exception so it reaches the
                // shared catch below and ends as a false return.
                if (!sqlEngine.ReadData(sqlCommand, out dataRecord))
                    throw new System.Exception("Error in Get function");

                while (dataRecord.Read())
                {
                    // Each row gets a fresh object; every column is copied into its field and then
                    // into oldData, so the two agree once the row has been read.
                    sysdiagrams = new ClsSysdiagrams();

                    // DBNull maps to null for name and version and to 0 for principal_id and
                    // diagram_id, so a 0 id can come either from a stored 0 or from a missing
                    // value.
                    if (!Convert.IsDBNull(dataRecord["name"]))
                    {
                        sysdiagrams.name = Convert.ToString(dataRecord["name"].ToString());
                    }
                    else
                        sysdiagrams.name = null;
                    sysdiagrams.oldData.name = sysdiagrams.name;

                    if (!Convert.IsDBNull(dataRecord["principal_id"]))
                    {
                        // The value goes through its string form before Convert.ToInt32, so any
                        // column type whose text parses as an integer is accepted.
                        sysdiagrams.principal_id = Convert.ToInt32(dataRecord["principal_id"].ToString());
                    }
                    else
                        sysdiagrams.principal_id = 0;
                    sysdiagrams.oldData.principal_id = sysdiagrams.principal_id;

                    if (!Convert.IsDBNull(dataRecord["diagram_id"]))
                    {
                        sysdiagrams.diagram_id = Convert.ToInt32(dataRecord["diagram_id"].ToString());
                    }
                    else
                        sysdiagrams.diagram_id = 0;
                    sysdiagrams.oldData.diagram_id = sysdiagrams.diagram_id;

                    if (!Convert.IsDBNull(dataRecord["version"]))
                    {
                        sysdiagrams.version = Convert.ToInt32(dataRecord["version"].ToString());
                    }
                    else
                        sysdiagrams.version = null;
                    sysdiagrams.oldData.version = sysdiagrams.version;

                    // The bytes are decoded by Image.FromStream; bytes that are not a readable
                    // image raise ArgumentException and leave definition null instead of failing
                    // the whole read.
                    if (!Convert.IsDBNull(dataRecord["definition"]))
                    {
                        try
                        {
                            sysdiagrams.definition = Image.FromStream(new MemoryStream((byte[])(dataRecord["definition"])));
                        }
                        catch (ArgumentException)
                        {
                            sysdiagrams.definition = null;
                            sysdiagrams.oldData.definition = null;
                        }
                    }
                    else
                        sysdiagrams.definition = null;
                    sysdiagrams.oldData.definition = sysdiagrams.definition;

                    // Runs once oldData holds the loaded values; Add and Update build their SQL
                    // only from fields whose changed flag is set.
                    sysdiagrams.ResetChangesFlags();
                    sysdiagramsRecords.Add(sysdiagrams);
                }

                dataRecord.Close();

                return true;
            }
            catch (System.Exception Exp)
            {
                // On failure a message box appears only in debugMode and the exception is rethrown
                // only in debugExceptionsMode; otherwise control falls through to return false.
                if (debugMode) MessageBox.Show(Exp.Message);
                if (debugExceptionsMode) throw Exp;
            }
            return false;

        }

        /// <summary>
        /// Same row mapping as GetRecords but with no WHERE clause, so it loads the whole table; an
        /// empty table still returns true with an empty list.
        /// </summary>
        public bool GetAll(out ArrayList sysdiagramsRecords)
        {
            sysdiagramsRecords = new ArrayList();
            ClsSysdiagrams sysdiagrams;
            string sqlCommand = "SELECT * FROM [sysdiagrams]";

            SqlDataReader dataRecord;
            try
            {
                if (!sqlEngine.ReadData(sqlCommand, out dataRecord))
                    throw new System.Exception("Error in Get function");

                while (dataRecord.Read())
                {
                    sysdiagrams = new ClsSysdiagrams();

                    if (!Convert.IsDBNull(dataRecord["name"]))
                    {
                        sysdiagrams.name = Convert.ToString(dataRecord["name"].ToString());
                    }
                    else
                        sysdiagrams.name = null;
                    sysdiagrams.oldData.name = sysdiagrams.name;

                    if (!Convert.IsDBNull(dataRecord["principal_id"]))
                    {
                        sysdiagrams.principal_id = Convert.ToInt32(dataRecord["principal_id"].ToString());
                    }
                    else
                        sysdiagrams.principal_id = 0;
                    sysdiagrams.oldData.principal_id = sysdiagrams.principal_id;

                    if (!Convert.IsDBNull(dataRecord["diagram_id"]))
                    {
                        sysdiagrams.diagram_id = Convert.ToInt32(dataRecord["diagram_id"].ToString());
                    }
                    else
                        sysdiagrams.diagram_id = 0;
                    sysdiagrams.oldData.diagram_id = sysdiagrams.diagram_id;

                    if (!Convert.IsDBNull(dataRecord["version"]))
                    {
                        sysdiagrams.version = Convert.ToInt32(dataRecord["version"].ToString());
                    }
                    else
                        sysdiagrams.version = null;
                    sysdiagrams.oldData.version = sysdiagrams.version;

                    if (!Convert.IsDBNull(dataRecord["definition"]))
                    {
                        try
                        {
                            sysdiagrams.definition = Image.FromStream(new MemoryStream((byte[])(dataRecord["definition"])));
                        }
                        catch (ArgumentException)
                        {
                            sysdiagrams.definition = null;
                            sysdiagrams.oldData.definition = null;
                        }
                    }
                    else
                        sysdiagrams.definition = null;
                    sysdiagrams.oldData.definition = sysdiagrams.definition;

                    sysdiagrams.ResetChangesFlags();
                    sysdiagramsRecords.Add(sysdiagrams);
                }

                dataRecord.Close();

                if (sysdiagramsRecords.Count == 0)
                    sysdiagrams = null;
                
                return true;
            }
            catch (System.Exception Exp)
            {
                if (debugMode) MessageBox.Show(Exp.Message);
                if (debugExceptionsMode) throw Exp;
            }
            return false;
        }

        /// <summary>
        /// Builds the condition for GetRecord: rows whose colName is greater than cmpValue,
        /// ascending, so the nearest greater value comes first. For colName name and cmpValue b the
        /// text is name&gt;'b' ORDER BY name. cmpValue is escaped and compared as a quoted literal,
        /// while colName is inserted as given.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsSysdiagrams nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeSqlText(cmpValue) + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Same as the first overload with an extra predicate joined by AND before the ORDER BY,
        /// for example name&gt;'b' AND principal_id=1 ORDER BY name.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsSysdiagrams nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeSqlText(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Mirror of GetNext: a less-than comparison with descending order, so the nearest smaller
        /// value comes first, for example name&lt;'b' ORDER BY name DESC.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsSysdiagrams prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSqlText(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Adds sqlCondition with AND before the descending ORDER BY, as in the matching GetNext
        /// overload.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsSysdiagrams prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSqlText(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Sorts the whole table ascending by colName and hands the open reader to the GetRecord
        /// overload that takes a reader. A false from ReadData returns false. A false from
        /// GetRecord is thrown, and no catch here handles it, so it reaches the caller.
        /// </summary>
        public bool GetFirst(string colName, out ClsSysdiagrams firstRecord)
        {
            firstRecord = null;
            SqlDataReader dataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [sysdiagrams] ORDER BY " + colName, out dataReader))
                return false;

            if (!GetRecord(dataReader, out firstRecord))
                throw new System.Exception("Error in Get function");
            dataReader.Close();
            return true;
        }

        /// <summary>
        /// Same as GetFirst, with sqlCondition as the WHERE predicate ahead of the ORDER BY.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsSysdiagrams firstRecord)
        {
            firstRecord = null;
            SqlDataReader dataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [sysdiagrams] WHERE " + sqlCondition + " ORDER BY " + colName, out dataReader))
                return false;

            if (!GetRecord(dataReader, out firstRecord))
                throw new System.Exception("Error in Get function");
            dataReader.Close();
            return true;
        }

        /// <summary>
        /// Sorts descending by colName so the largest value comes first in the reader; failure
        /// handling matches GetFirst.
        /// </summary>
        public bool GetLast(string colName, out ClsSysdiagrams lastRecord)
        {
            lastRecord = null;
            SqlDataReader dataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [sysdiagrams] ORDER BY " + colName + " DESC", out dataReader))
                return false;

            if (!GetRecord(dataReader, out lastRecord))
                throw new System.Exception("Error in Get function");
            dataReader.Close();
            return true;
        }

        /// <summary>
        /// Filtered form of GetLast: sqlCondition goes after WHERE, before the descending sort.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsSysdiagrams lastRecord)
        {
            lastRecord = null;
            SqlDataReader dataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [sysdiagrams] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dataReader))
                return false;

            if (!GetRecord(dataReader, out lastRecord))
                throw new System.Exception("Error in Get function");
            dataReader.Close();
            return true;
        }

        /// <summary>
        /// Inserts a row from the fields whose changed flags are set and stores the new identity in
        /// diagram_id; diagram_id itself is never in the column list. If no flag is set it returns
        /// true without touching the database, oldData, the flags or replication.
        /// </summary>
        public bool Add()
        {
            string AddString;
            string valuesString = "";
            string columnsString = "";
            // parameters gets at most one entry, the image parameter, so its Count tells whether
            // definition is part of the insert.
            SqlParameter oneParameter;
            ArrayList parameters = new ArrayList();

            
            // Receives the BMP encoding of definition when that column is included.
            MemoryStream imageStream = new MemoryStream();
            byte[] imageBuffer;

            try
            {
                // Each changed field adds its column name and its value with a trailing comma; the
                // trailing commas are cut once all fields are done.
                if (name_changed)
                {
                    columnsString += "name,";
                    valuesString += "N'" + EscapeSqlText(name) + "',";
                }

                if (principal_id_changed)
                {
                    columnsString += "principal_id,";
                    // Numbers are also written as quoted N'...' literals, for example principal_id
                    // 7 becomes N'7'.
                    valuesString += "N'" + principal_id.ToString() + "',";
                }

                if (version_changed)
                {
                    columnsString += "version,";
                    valuesString += "N'" + version.ToString() + "',";
                }

                // The image goes in as the @img_definition parameter rather than as literal text,
                // which is why this path uses the overloads that take a parameter list.
                if (definition_changed)
                {
                    columnsString += "definition,";
                    valuesString += "@img_definition,";
                    
                    // A null definition saves nothing, so the parameter carries a zero-length byte
                    // array.
                    if (definition != null) definition.Save(imageStream, ImageFormat.Bmp);
                    imageBuffer = imageStream.ToArray();

                    // The parameter size is the buffer length and its source column is definition.
                    oneParameter = new SqlParameter("@img_definition", SqlDbType.Image, imageBuffer.Length, "definition");
                    oneParameter.Value = imageBuffer;
                    parameters.Add(oneParameter);
                    
                }

                if (columnsString == "")
                    return true;

                // Removes the single trailing comma from each list; with name x and version 3
                // changed, the lists become name,version and N'x',N'3'.
                columnsString = columnsString.Substring(0, columnsString.Length - 1);
                valuesString = valuesString.Substring(0, valuesString.Length - 1);

                // The trailing select @@identity makes ExecuteScalar return the identity value
                // created by the insert, which is then parsed into diagram_id.
                AddString = "INSERT INTO [sysdiagrams] (" + columnsString + ") VALUES (" + valuesString + ") select @@identity";

                // Without an image parameter the plain ExecuteScalar overload is used; both
                // branches treat an id of 0 or less as a failed insert and throw.
                if (parameters.Count == 0)
                {
                    diagram_id = (int.Parse((sqlEngine.ExecuteScalar(AddString)).ToString()));
                    if (diagram_id <= 0)
                        throw new System.Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    diagram_id = (int.Parse((sqlEngine.ExecuteScalar(AddString, parameters)).ToString()));
                    if (diagram_id <= 0)
                        throw new System.Exception("Error in Add function, can not execute sql statement");
                }

                // After a successful insert the snapshot is brought up to date, including the new
                // diagram_id, before the flags are cleared.
                oldData.name = name;
                oldData.principal_id = principal_id;
                oldData.diagram_id = diagram_id;
                oldData.version = version;

                oldData.definition = definition;

                ResetChangesFlags();

                // Replicates the same INSERT text, with the image parameter list when one was
                // built; it is not reached when the insert throws.
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        if (parameters.Count == 0)
                            Replicate(AddString);
                        else
                            Replicate(AddString, parameters);

                return true;
            }
            catch (System.Exception Exp)
            {
                if (debugMode) MessageBox.Show(Exp.Message);
                if (debugExceptionsMode) throw Exp;
            }
            return false;
        }


        /// <summary>
        /// Builds the same INSERT as Add but does not run it. The text goes into transactions and
        /// this command's own parameter list into parameters, so index i of one list belongs to
        /// index i of the other. No identity query is appended, so diagram_id is not updated here.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string AddString;
            string valuesString = "";
            string columnsString = "";
            SqlParameter oneParameter;
            // Holds this command's parameters only; the caller's parameters list receives it as a
            // single entry.
            ArrayList oneParameters = new ArrayList();

            MemoryStream imageStream = new MemoryStream();
            byte[] imageBuffer;
            try
            {
                if (name_changed)
                {
                    columnsString += "name,";
                    valuesString += "N'" + EscapeSqlText(name) + "',";
                }

                if (principal_id_changed)
                {
                    columnsString += "principal_id,";
                    valuesString += "N'" + principal_id.ToString() + "',";
                }

                if (version_changed)
                {
                    columnsString += "version,";
                    valuesString += "N'" + version.ToString() + "',";
                }

                if (definition_changed)
                {
                    columnsString += "definition,";
                    valuesString += "@img_definition,";

                    if (definition != null) definition.Save(imageStream, ImageFormat.Bmp);
                    imageBuffer = imageStream.ToArray();

                    oneParameter = new SqlParameter("@img_definition", SqlDbType.Image, imageBuffer.Length, "definition");
                    oneParameter.Value = imageBuffer;
                    oneParameters.Add(oneParameter);

                }

                // With nothing changed neither list grows, which keeps the two lists the same
                // length.
                if (columnsString == "")
                   return true;

                columnsString = columnsString.Substring(0, columnsString.Length - 1);
                valuesString = valuesString.Substring(0, valuesString.Length - 1);

                AddString = "INSERT INTO [sysdiagrams] (" + columnsString + ") VALUES (" + valuesString + ")";

                // Both lists are appended together, even when oneParameters is empty, to keep
                // their positions in step.
                transactions.Add(AddString);
                parameters.Add(oneParameters);

                // oldData and the flags are updated here, when the command is queued, not when the
                // caller runs it.
                oldData.name = name;
                oldData.principal_id = principal_id;
                oldData.diagram_id = diagram_id;
                oldData.version = version;

                oldData.definition = definition;

                ResetChangesFlags();

                // ReplicateSqlCommands receives this command and the same two lists by ref; it
                // gets oneParameters only when an image parameter was built.
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        if (oneParameters.Count == 0)
                            ReplicateSqlCommands(AddString, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(AddString, oneParameters, ref transactions, ref parameters);

                return true;
            }
            catch (System.Exception Exp)
            {
                if (debugMode) MessageBox.Show(Exp.Message);
                if (debugExceptionsMode) throw Exp;
            }
            return false;
        }

        /// <summary>
        /// Deletes by diagram_id alone; the other fields and the change flags play no part in the
        /// WHERE clause.
        /// </summary>
        public bool Delete()
        {
            string DeleteString;

            // The string is built with a trailing " AND " and then shortened by those 5
            // characters, so id 5 yields DELETE FROM [sysdiagrams] WHERE diagram_id='5'.
            DeleteString = "DELETE FROM [sysdiagrams] WHERE diagram_id='" + diagram_id.ToString() + "' AND ";
            DeleteString = DeleteString.Substring(0, DeleteString.Length - 5);
            try
            {
                // A false from NonQueryCommand is thrown to the catch below, so the flags are not
                // reset and replication is skipped.
                if (!sqlEngine.NonQueryCommand(DeleteString))
                   throw new System.Exception("Error in Delete function");

                // Only the flags are reset; oldData keeps the values of the deleted row.
                ResetChangesFlags();
                
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        Replicate(DeleteString);

                return true;
            }
            catch (System.Exception Exp)
            {
                if (debugMode) MessageBox.Show(Exp.Message);
                if (debugExceptionsMode) throw Exp;
            }
            return false;

        }


        /// <summary>
        /// Queues the same DELETE text as Delete without running it; an empty ArrayList goes into
        /// parameters so both lists keep equal length.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string DeleteString;

            DeleteString = "DELETE FROM [sysdiagrams] WHERE diagram_id='" + diagram_id.ToString() + "' AND ";
            DeleteString = DeleteString.Substring(0, DeleteString.Length - 5);
            try
            {
                transactions.Add(DeleteString);
                parameters.Add(new ArrayList());

                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        ReplicateSqlCommands(DeleteString, ref transactions, ref parameters);

                return true;
            }
            catch (System.Exception Exp)
            {
                if (debugMode) MessageBox.Show(Exp.Message);
                if (debugExceptionsMode) throw Exp;
            }
            return false;

        }


        /// <summary>
        /// Writes the changed columns to the row whose diagram_id equals df_diagram_id. The SET
        /// values come from the df_ members, while oldData afterwards is filled from name,
        /// principal_id, diagram_id, version and definition. With nothing changed it returns true
        /// with no SQL, snapshot change or replication.
        /// </summary>
        public bool Update()
        {

            string UpdateString = "UPDATE [sysdiagrams] SET ";
            SqlParameter oneParameter;
            // At most one entry, the image parameter, so its Count decides which NonQueryCommand
            // and Replicate overload is used.
            ArrayList parameters = new ArrayList();

            
            MemoryStream imageStream = new MemoryStream();
            byte[] imageBuffer;

            try
            {
                string updateValuesString;
                updateValuesString = "";

                if (name_changed)
                {
                    // A null name is written as SQL null rather than as a quoted literal.
                    if (df_name == null)
                    {
                        updateValuesString += "name=null,";
                    }
                    else
                    {
                        updateValuesString += "name=N'" + EscapeSqlText(df_name) + "',";
                    }
                }

                if (principal_id_changed)
                {
                    // principal_id has no null case and is always sent as a quoted N'...' literal.
                    updateValuesString += "principal_id=N'" + df_principal_id.ToString() + "',";
                }

                if (version_changed)
                {
                    // A null version becomes version=null; otherwise the number is quoted, so 3
                    // becomes version=N'3'.
                    if (df_version == null)
                    {
                        updateValuesString += "version=null,";
                    }
                    else
                    {
                        updateValuesString += "version=N'" + df_version.ToString() + "',";
                    }
                }

                if (definition_changed)
                {
                    // The image is bound to @img_definition as in Add; a null definition sends an
                    // empty byte array, not SQL null.
                    updateValuesString += "definition=@img_definition,";
                    
                    if (definition != null) definition.Save(imageStream, ImageFormat.Bmp);
                    imageBuffer = imageStream.ToArray();

                    oneParameter = new SqlParameter("@img_definition", SqlDbType.Image, imageBuffer.Length, "definition");
                    oneParameter.Value = imageBuffer;
                    parameters.Add(oneParameter);
                    
                }

                // Checked before the WHERE part is added, so an empty SET list never reaches the
                // database.
                if (updateValuesString == "")
                    return true;

                UpdateString += updateValuesString;
                // Each SET item ends in a comma, so the last character is a comma here and is
                // removed; with name x and a null version changed the text becomes UPDATE
                // [sysdiagrams] SET name=N'x',version=null.
                if (UpdateString[UpdateString.Length - 1] == ',')
                {
                    UpdateString = UpdateString.Substring(0, UpdateString.Length - 1);
                }
                // The WHERE part uses the same add-then-trim pattern as Delete; with df_diagram_id
                // 7 it appends WHERE diagram_id='7'.
                updateValuesString = " WHERE ";
                updateValuesString += "diagram_id='" + df_diagram_id.ToString() + "' AND ";
                updateValuesString = updateValuesString.Substring(0, updateValuesString.Length - 5);

                UpdateString += updateValuesString;

                // The parameter overload of NonQueryCommand is used only when an image parameter
                // exists; a false result from either overload is thrown to the catch below.
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(UpdateString))
                        throw new System.Exception("Error in Update function");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(UpdateString, parameters))
                        throw new System.Exception("Error in Update function");
                }

                oldData.name = name;
                oldData.principal_id = principal_id;
                oldData.diagram_id = diagram_id;
                oldData.version = version;

                oldData.definition = definition;

                ResetChangesFlags();
                // Replicates the final UPDATE text, with the same parameter list when the image
                // was included.
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        if (parameters.Count == 0)
                            Replicate(UpdateString);
                        else
                            Replicate(UpdateString, parameters);

                return true;
            }
            catch (System.Exception Exp)
            {
                if (debugMode) MessageBox.Show(Exp.Message);
                if (debugExceptionsMode) throw Exp;
            }
            return false;
        }

        /// <summary>
        /// Builds the same UPDATE as Update and, instead of running it, queues the text and its own
        /// parameter list at matching positions in transactions and parameters. oldData and the
        /// flags are updated at queue time.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {

            string UpdateString = "UPDATE [sysdiagrams] SET ";
            SqlParameter oneParameter;
            ArrayList oneParameters = new ArrayList();

            MemoryStream imageStream = new MemoryStream();
            byte[] imageBuffer;

            try
            {
                string updateValuesString;
                updateValuesString = "";

                if (name_changed)
                {
                    if (df_name == null)
                    {
                        updateValuesString += "name=null,";
                    }
                    else
                    {
                        updateValuesString += "name=N'" + EscapeSqlText(df_name) + "',";
                    }
                }

                if (principal_id_changed)
                {
                    updateValuesString += "principal_id=N'" + df_principal_id.ToString() + "',";
                }

                if (version_changed)
                {
                    if (df_version == null)
                    {
                        updateValuesString += "version=null,";
                    }
                    else
                    {
                        updateValuesString += "version=N'" + df_version.ToString() + "',";
                    }
                }

                if (definition_changed)
                {
                    updateValuesString += "definition=@img_definition,";

                    if (definition != null) definition.Save(imageStream, ImageFormat.Bmp);
                    imageBuffer = imageStream.ToArray();

                    oneParameter = new SqlParameter("@img_definition", SqlDbType.Image, imageBuffer.Length, "definition");
                    oneParameter.Value = imageBuffer;
                    oneParameters.Add(oneParameter);

                }

                // Returns before touching the lists when nothing changed, so no command and no
                // parameter entry is added.
                if (updateValuesString == "")
                    return true;

                UpdateString += updateValuesString;
                if (UpdateString[UpdateString.Length - 1] == ',')
                {
                    UpdateString = UpdateString.Substring(0, UpdateString.Length - 1);
                }
                updateValuesString = " WHERE ";
                updateValuesString += "diagram_id='" + df_diagram_id.ToString() + "' AND ";
                updateValuesString = updateValuesString.Substring(0, updateValuesString.Length - 5);

                UpdateString += updateValuesString;

                // The text and its parameter list are added together so the caller can pair them
                // by index.
                transactions.Add(UpdateString);
                parameters.Add(oneParameters);

                oldData.name = name;
                oldData.principal_id = principal_id;
                oldData.diagram_id = diagram_id;
                oldData.version = version;

                oldData.definition = definition;

                ResetChangesFlags();

                // Replication gets the finished UPDATE text and the caller's lists by ref, plus
                // oneParameters when the image was included.
                if (replicationActive)
                    if (ClsFenmevik.replicationActive)
                        if (oneParameters.Count == 0)
                            ReplicateSqlCommands(UpdateString, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(UpdateString, oneParameters, ref transactions, ref parameters);

                return true;
            }
            catch (System.Exception Exp)
            {
                if (debugMode) MessageBox.Show(Exp.Message);
                if (debugExceptionsMode) throw Exp;
            }
            return false;
        }                                                                                                        

        #endregion

        #region Functions

        /// <summary>
        /// Static forms of the readers that need no ClsSysdiagrams instance, for example
        /// Functions.GetRecords(condition, out list).
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Reads at most the first matching row, through a new SqlEngine built from
            /// connectionString rather than the shared sqlEngine. Returns true with sysdiagrams
            /// null when no row matches, and false with null after an error that is not rethrown.
            /// The text after WHERE may end in ORDER BY, which decides which row comes first.
            /// </summary>
            public static bool GetRecord(string condition, out ClsSysdiagrams sysdiagrams)
            {
                // A new object is created up front and replaced by null when Read finds no row.
                sysdiagrams = new ClsSysdiagrams();
                string sqlCommand = "SELECT * FROM [sysdiagrams]";

                sqlCommand += " WHERE " + condition;

                SqlEngine recordEngine;
                SqlDataReader dataRecord;
                try
                {
                    recordEngine = new SqlEngine(connectionString);
                    if (!recordEngine.ReadData(sqlCommand, out dataRecord))
                        throw new System.Exception("Error in Get function");

                    if (dataRecord.Read())
                    {
                        if (!Convert.IsDBNull(dataRecord["name"]))
                        {
                            sysdiagrams.name = Convert.ToString(dataRecord["name"].ToString());
                        }
                        else
                            sysdiagrams.name = null;
                        sysdiagrams.oldData.name = sysdiagrams.name;

                        if (!Convert.IsDBNull(dataRecord["principal_id"]))
                        {
                            sysdiagrams.principal_id = Convert.ToInt32(dataRecord["principal_id"].ToString());
                        }
                        else
                            sysdiagrams.principal_id = 0;
                        sysdiagrams.oldData.principal_id = sysdiagrams.principal_id;

                        if (!Convert.IsDBNull(dataRecord["diagram_id"]))
                        {
                            sysdiagrams.diagram_id = Convert.ToInt32(dataRecord["diagram_id"].ToString());
                        }
                        else
                            sysdiagrams.diagram_id = 0;
                        sysdiagrams.oldData.diagram_id = sysdiagrams.diagram_id;

                        if (!Convert.IsDBNull(dataRecord["version"]))
                        {
                            sysdiagrams.version = Convert.ToInt32(dataRecord["version"].ToString());
                        }
                        else
                            sysdiagrams.version = null;
                        sysdiagrams.oldData.version = sysdiagrams.version;

                        if (!Convert.IsDBNull(dataRecord["definition"]))
                        {
                            try
                            {
                                sysdiagrams.definition = Image.FromStream(new MemoryStream((byte[])(dataRecord["definition"])));
                            }
                            catch (ArgumentException)
                            {
                                sysdiagrams.definition = null;
                                sysdiagrams.oldData.definition = null;
                            }
                        }
                        else
                            sysdiagrams.definition = null;
                        sysdiagrams.oldData.definition = sysdiagrams.definition;

                        // The flags are cleared only when a row was read; otherwise the result is
                        // null.
                        sysdiagrams.ResetChangesFlags();
                    }
                    else
                        sysdiagrams = null;

                    dataRecord.Close();

                    return true;
                }
                catch (System.Exception Exp)
                {
                    if (debugMode) MessageBox.Show(Exp.Message);
                    if (debugExceptionsMode) throw Exp;
                }
                sysdiagrams = null;
                return false;
            }

            /// <summary>
            /// Same mapping and result rules as the instance GetRecords, using the shared
            /// sqlEngine; condition must be a complete, non-empty predicate.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList sysdiagramsRecords)
            {
                sysdiagramsRecords = new ArrayList();
                ClsSysdiagrams sysdiagrams;
                string sqlCommand = "SELECT * FROM [sysdiagrams]";

                sqlCommand += " WHERE " + condition;

                SqlDataReader dataRecord;
                try
                {
                    if (!sqlEngine.ReadData(sqlCommand, out dataRecord))
                        throw new System.Exception("Error in Get function");

                    while (dataRecord.Read())
                    {
                        sysdiagrams = new ClsSysdiagrams();

                        if (!Convert.IsDBNull(dataRecord["name"]))
                        {
                            sysdiagrams.name = Convert.ToString(dataRecord["name"].ToString());
                        }
                        else
                            sysdiagrams.name = null;
                        sysdiagrams.oldData.name = sysdiagrams.name;

                        if (!Convert.IsDBNull(dataRecord["principal_id"]))
                        {
                            sysdiagrams.principal_id = Convert.ToInt32(dataRecord["principal_id"].ToString());
                        }
                        else
                            sysdiagrams.principal_id = 0;
                        sysdiagrams.oldData.principal_id = sysdiagrams.principal_id;

                        if (!Convert.IsDBNull(dataRecord["diagram_id"]))
                        {
                            sysdiagrams.diagram_id = Convert.ToInt32(dataRecord["diagram_id"].ToString());
                        }
                        else
                            sysdiagrams.diagram_id = 0;
                        sysdiagrams.oldData.diagram_id = sysdiagrams.diagram_id;

                        if (!Convert.IsDBNull(dataRecord["version"]))
                        {
                            sysdiagrams.version = Convert.ToInt32(dataRecord["version"].ToString());
                        }
                        else
                            sysdiagrams.version = null;
                        sysdiagrams.oldData.version = sysdiagrams.version;

                        if (!Convert.IsDBNull(dataRecord["definition"]))
                        {
                            try
                            {
                                sysdiagrams.definition = Image.FromStream(new MemoryStream((byte[])(dataRecord["definition"])));
                            }
                            catch (ArgumentException)
                            {
                                sysdiagrams.definition = null;
                                sysdiagrams.oldData.definition = null;
                            }
                        }
                        else
                            sysdiagrams.definition = null;
                        sysdiagrams.oldData.definition = sysdiagrams.definition;

                        sysdiagrams.ResetChangesFlags();
                        sysdiagramsRecords.Add(sysdiagrams);
                    }

                    dataRecord.Close();

                    return true;
                }
                catch (System.Exception Exp)
                {
                    if (debugMode) MessageBox.Show(Exp.Message);
                    if (debugExceptionsMode) throw Exp;
                }
                return false;
            }

            /// <summary>
            /// Same as the instance GetAll: it loads the whole table and returns true with an empty
            /// list when the table has no rows.
            /// </summary>
            public static bool GetAll(out ArrayList sysdiagramsRecords)
            {
                sysdiagramsRecords = new ArrayList();
                ClsSysdiagrams sysdiagrams;
                string sqlCommand = "SELECT * FROM [sysdiagrams]";

                SqlDataReader dataRecord;
                try
                {
                    if (!sqlEngine.ReadData(sqlCommand, out dataRecord))
                        throw new System.Exception("Error in Get function");

                    while (dataRecord.Read())
                    {
                        sysdiagrams = new ClsSysdiagrams();

                        if (!Convert.IsDBNull(dataRecord["name"]))
                        {
                            sysdiagrams.name = Convert.ToString(dataRecord["name"].ToString());
                        }
                        else
                            sysdiagrams.name = null;
                        sysdiagrams.oldData.name = sysdiagrams.name;

                        if (!Convert.IsDBNull(dataRecord["principal_id"]))
                        {
                            sysdiagrams.principal_id = Convert.ToInt32(dataRecord["principal_id"].ToString());
                        }
                        else
                            sysdiagrams.principal_id = 0;
                        sysdiagrams.oldData.principal_id = sysdiagrams.principal_id;

                        if (!Convert.IsDBNull(dataRecord["diagram_id"]))
                        {
                            sysdiagrams.diagram_id = Convert.ToInt32(dataRecord["diagram_id"].ToString());
                        }
                        else
                            sysdiagrams.diagram_id = 0;
                        sysdiagrams.oldData.diagram_id = sysdiagrams.diagram_id;

                        if (!Convert.IsDBNull(dataRecord["version"]))
                        {
                            sysdiagrams.version = Convert.ToInt32(dataRecord["version"].ToString());
                        }
                        else
                            sysdiagrams.version = null;
                        sysdiagrams.oldData.version = sysdiagrams.version;

                        if (!Convert.IsDBNull(dataRecord["definition"]))
                        {
                            try
                            {
                                sysdiagrams.definition = Image.FromStream(new MemoryStream((byte[])(dataRecord["definition"])));
                            }
                            catch (ArgumentException)
                            {
                                sysdiagrams.definition = null;
                                sysdiagrams.oldData.definition = null;
                            }
                        }
                        else
                            sysdiagrams.definition = null;
                        sysdiagrams.oldData.definition = sysdiagrams.definition;

                        sysdiagrams.ResetChangesFlags();
                        sysdiagramsRecords.Add(sysdiagrams);
                    }

                    dataRecord.Close();

                    if (sysdiagramsRecords.Count == 0)
                        sysdiagrams = null;

                    return true;
                }
                catch (System.Exception Exp)
                {
                    if (debugMode) MessageBox.Show(Exp.Message);
                    if (debugExceptionsMode) throw Exp;
                }
                return false;
            }
        }

        #endregion
    }
}
