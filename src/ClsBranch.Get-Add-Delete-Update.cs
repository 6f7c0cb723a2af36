/*
 * Maps rows of the [branch] table to and from a branch object. For each column the field is filled
 * and the value is mirrored into an oldData snapshot. Reads build a SELECT, run it through
 * SqlEngine.ReadData and fill either one object or a list. Inserts and updates build SQL only from
 * columns whose *_changed flag is set. The write methods either run their statement through
 * sqlEngine.NonQueryCommand or, in the *SqlCommands variants, append the statement and its
 * parameter list to lists owned by the caller. After a write the snapshot is refreshed, flags are
 * reset and, when both the ClsFenmevik and ClsBranch replication switches are on, the same
 * statement goes to Replicate or ReplicateSqlCommands. Methods with a try block handle errors
 * alike: debugMode shows a message box, debugExceptionsMode rethrows, otherwise they return false.
 */
using System;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Windows.Forms;
using System.Data;
using System.Collections;


public static partial class ClsFenmevik
{

    public partial class ClsBranch
    {

        /// <summary>
        /// Loads the row whose br_id equals df_br_id into this object's own fields and oldData, and
        /// returns true only when a row was found and read. A missing row raises "Record not found"
        /// internally, so the caller sees false, or the exception itself when debugExceptionsMode
        /// is set.
        /// </summary>
        public bool GetRecord()
        {
            string sqlCondition = " WHERE ";

            sqlCondition += "br_id='" + this.df_br_id.ToString() + "' AND ";

            // Cuts the trailing five characters " AND " left by the condition builder; for
            // df_br_id 5 the text " WHERE br_id='5' AND " becomes " WHERE br_id='5'". The key is
            // compared as a quoted literal.
            sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);

            string sql = "SELECT * FROM [branch]" + sqlCondition;
            SqlEngine SE;
            SqlDataReader dataReader;
            try
            {
                // This overload opens its own SqlEngine from connectionString, while GetRecords,
                // GetAll, the First and Last readers and all writers use the shared sqlEngine
                // field.
                SE = new SqlEngine(connectionString);
                if (!SE.ReadData(sql, out dataReader))
                    throw new Exception("Error in Get function");
                // Only the first row is read; any further rows with the same key are ignored.
                if (dataReader.Read())
                {
                    // Every column follows one pattern. A DBNull becomes 0 for br_id, br_reposit,
                    // br_active and br_Seed and null for the others; any other value's text is
                    // parsed with Convert. Text that does not parse throws and ends in the catch
                    // below. The result is then copied into oldData.
                    if (!Convert.IsDBNull(dataReader["br_id"]))
                        this.br_id = Convert.ToInt64(dataReader["br_id"].ToString());
                    else
                        br_id = 0;
                    this.oldData.br_id = br_id;
                    if (!Convert.IsDBNull(dataReader["br_name"]))
                        this.br_name = Convert.ToString(dataReader["br_name"].ToString());
                    else
                        br_name = null;
                    this.oldData.br_name = br_name;
                    if (!Convert.IsDBNull(dataReader["br_reposit"]))
                        this.br_reposit = Convert.ToByte(dataReader["br_reposit"].ToString());
                    else
                        br_reposit = 0;
                    this.oldData.br_reposit = br_reposit;
                    if (!Convert.IsDBNull(dataReader["br_active"]))
                        this.br_active = Convert.ToByte(dataReader["br_active"].ToString());
                    else
                        br_active = 0;
                    this.oldData.br_active = br_active;
                    if (!Convert.IsDBNull(dataReader["br_address"]))
                        this.br_address = Convert.ToString(dataReader["br_address"].ToString());
                    else
                        br_address = null;
                    this.oldData.br_address = br_address;
                    if (!Convert.IsDBNull(dataReader["br_phone1"]))
                        this.br_phone1 = Convert.ToInt64(dataReader["br_phone1"].ToString());
                    else
                        br_phone1 = null;
                    this.oldData.br_phone1 = br_phone1;
                    if (!Convert.IsDBNull(dataReader["br_phone2"]))
                        this.br_phone2 = Convert.ToInt64(dataReader["br_phone2"].ToString());
                    else
                        br_phone2 = null;
                    this.oldData.br_phone2 = br_phone2;
                    if (!Convert.IsDBNull(dataReader["br_manager"]))
                        this.br_manager = Convert.ToInt64(dataReader["br_manager"].ToString());
                    else
                        br_manager = null;
                    this.oldData.br_manager = br_manager;
                    // br_Computer and br_Seed are parsed with ToInt32, while br_id, the phones and
                    // br_manager use ToInt64, so a br_Computer value outside the Int32 range
                    // throws OverflowException.
                    if (!Convert.IsDBNull(dataReader["br_Computer"]))
                        this.br_Computer = Convert.ToInt32(dataReader["br_Computer"].ToString());
                    else
                        br_Computer = null;
                    this.oldData.br_Computer = br_Computer;
                    if (!Convert.IsDBNull(dataReader["br_Seed"]))
                        this.br_Seed = Convert.ToInt32(dataReader["br_Seed"].ToString());
                    else
                        br_Seed = 0;
                    this.oldData.br_Seed = br_Seed;
                    // Called only after every field and its oldData copy are set, so the *_changed
                    // flags that Add and Update consult start from the loaded state.
                    this.ResetChangesFlags();
                }
                else
                {
                    // Closed here because the throw skips the Close on the success path below.
                    dataReader.Close();
                    throw new Exception("Record not found");
                }
                dataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                // A failure can give a message box, a rethrow, or both when both switches are on;
                // with neither switch set the method falls through to return false.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Loads the row keyed by this object's df_br_id into a new ClsBranch returned through
        /// branch, leaving this object's fields untouched. The return value says whether the query
        /// ran, not whether a row exists: no match gives true with branch null, an error gives
        /// false with branch null.
        /// </summary>
        public bool GetRecord(out ClsBranch branch)
        {
            string sqlCondition = " WHERE ";

            sqlCondition += "br_id='" + this.df_br_id.ToString() + "' AND ";

            sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);

            // Created before the try so branch is assigned on every path; the constructor receives
            // the key.
            branch = new ClsBranch(this.df_br_id);

            string sql = "SELECT * FROM [branch]" + sqlCondition;
            SqlEngine SE;
            SqlDataReader dataReader;
            try
            {
                SE = new SqlEngine(connectionString);
                if (!SE.ReadData(sql, out dataReader))
                    throw new Exception("Error in Get function");
                if (dataReader.Read())
                {
                    // The new object gets the same DBNull defaults and oldData copies as in the
                    // parameterless overload.
                    if (!Convert.IsDBNull(dataReader["br_id"]))
                        branch.br_id = Convert.ToInt64(dataReader["br_id"].ToString());
                    else
                        branch.br_id = 0;
                    branch.oldData.br_id = branch.br_id;
                    if (!Convert.IsDBNull(dataReader["br_name"]))
                        branch.br_name = Convert.ToString(dataReader["br_name"].ToString());
                    else
                        branch.br_name = null;
                    branch.oldData.br_name = branch.br_name;
                    if (!Convert.IsDBNull(dataReader["br_reposit"]))
                        branch.br_reposit = Convert.ToByte(dataReader["br_reposit"].ToString());
                    else
                        branch.br_reposit = 0;
                    branch.oldData.br_reposit = branch.br_reposit;
                    if (!Convert.IsDBNull(dataReader["br_active"]))
                        branch.br_active = Convert.ToByte(dataReader["br_active"].ToString());
                    else
                        branch.br_active = 0;
                    branch.oldData.br_active = branch.br_active;
                    if (!Convert.IsDBNull(dataReader["br_address"]))
                        branch.br_address = Convert.ToString(dataReader["br_address"].ToString());
                    else
                        branch.br_address = null;
                    branch.oldData.br_address = branch.br_address;
                    if (!Convert.IsDBNull(dataReader["br_phone1"]))
                        branch.br_phone1 = Convert.ToInt64(dataReader["br_phone1"].ToString());
                    else
                        branch.br_phone1 = null;
                    branch.oldData.br_phone1 = branch.br_phone1;
                    if (!Convert.IsDBNull(dataReader["br_phone2"]))
                        branch.br_phone2 = Convert.ToInt64(dataReader["br_phone2"].ToString());
                    else
                        branch.br_phone2 = null;
                    branch.oldData.br_phone2 = branch.br_phone2;
                    if (!Convert.IsDBNull(dataReader["br_manager"]))
                        branch.br_manager = Convert.ToInt64(dataReader["br_manager"].ToString());
                    else
                        branch.br_manager = null;
                    branch.oldData.br_manager = branch.br_manager;
                    if (!Convert.IsDBNull(dataReader["br_Computer"]))
                        branch.br_Computer = Convert.ToInt32(dataReader["br_Computer"].ToString());
                    else
                        branch.br_Computer = null;
                    branch.oldData.br_Computer = branch.br_Computer;
                    if (!Convert.IsDBNull(dataReader["br_Seed"]))
                        branch.br_Seed = Convert.ToInt32(dataReader["br_Seed"].ToString());
                    else
                        branch.br_Seed = 0;
                    branch.oldData.br_Seed = branch.br_Seed;
                    branch.ResetChangesFlags();
                }
                else
                    branch = null;
                // Reached both when a row was loaded and when none matched; in the latter case
                // branch was set to null just above and true is still returned.
                dataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            // Reached only after a caught exception with debugExceptionsMode off, so a partly
            // filled object is never handed back.
            branch = null;
            return false;
        }

        /// <summary>
        /// Returns every branch row matching condition as ClsBranch objects, each with fields,
        /// oldData and flags set as in GetRecord. No match gives true and an empty list; an error
        /// gives false, and the list may still hold rows read before the failure.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList branchRecords)
        {
            branchRecords = new ArrayList();
            ClsBranch branch;

            string sql = "SELECT * FROM [branch]";
            // condition is placed after WHERE unchanged, so it must be a complete SQL predicate
            // such as br_active=1; an empty string leaves a bare WHERE and the query fails.
            sql += " WHERE " + condition;

            SqlDataReader dataReader;
            try
            {
                // Uses the shared sqlEngine; a false from ReadData is turned into an exception so
                // it is handled by the catch below.
                if (!sqlEngine.ReadData(sql, out dataReader))
                    throw new Exception("Error in Get function");
                while (dataReader.Read())
                {
                    // A fresh object per row from the parameterless constructor, so no key is
                    // preset before the columns are read.
                    branch = new ClsBranch();
                    if (!Convert.IsDBNull(dataReader["br_id"]))
                        branch.br_id = Convert.ToInt64(dataReader["br_id"].ToString());
                    else
                        branch.br_id = 0;
                    branch.oldData.br_id = branch.br_id;
                    if (!Convert.IsDBNull(dataReader["br_name"]))
                        branch.br_name = Convert.ToString(dataReader["br_name"].ToString());
                    else
                        branch.br_name = null;
                    branch.oldData.br_name = branch.br_name;
                    if (!Convert.IsDBNull(dataReader["br_reposit"]))
                        branch.br_reposit = Convert.ToByte(dataReader["br_reposit"].ToString());
                    else
                        branch.br_reposit = 0;
                    branch.oldData.br_reposit = branch.br_reposit;
                    if (!Convert.IsDBNull(dataReader["br_active"]))
                        branch.br_active = Convert.ToByte(dataReader["br_active"].ToString());
                    else
                        branch.br_active = 0;
                    branch.oldData.br_active = branch.br_active;
                    if (!Convert.IsDBNull(dataReader["br_address"]))
                        branch.br_address = Convert.ToString(dataReader["br_address"].ToString());
                    else
                        branch.br_address = null;
                    branch.oldData.br_address = branch.br_address;
                    if (!Convert.IsDBNull(dataReader["br_phone1"]))
                        branch.br_phone1 = Convert.ToInt64(dataReader["br_phone1"].ToString());
                    else
                        branch.br_phone1 = null;
                    branch.oldData.br_phone1 = branch.br_phone1;
                    if (!Convert.IsDBNull(dataReader["br_phone2"]))
                        branch.br_phone2 = Convert.ToInt64(dataReader["br_phone2"].ToString());
                    else
                        branch.br_phone2 = null;
                    branch.oldData.br_phone2 = branch.br_phone2;
                    if (!Convert.IsDBNull(dataReader["br_manager"]))
                        branch.br_manager = Convert.ToInt64(dataReader["br_manager"].ToString());
                    else
                        branch.br_manager = null;
                    branch.oldData.br_manager = branch.br_manager;
                    if (!Convert.IsDBNull(dataReader["br_Computer"]))
                        branch.br_Computer = Convert.ToInt32(dataReader["br_Computer"].ToString());
                    else
                        branch.br_Computer = null;
                    branch.oldData.br_Computer = branch.br_Computer;
                    if (!Convert.IsDBNull(dataReader["br_Seed"]))
                        branch.br_Seed = Convert.ToInt32(dataReader["br_Seed"].ToString());
                    else
                        branch.br_Seed = 0;
                    branch.oldData.br_Seed = branch.br_Seed;
                    branch.ResetChangesFlags();
                    // Added after ResetChangesFlags, so each object in the list starts with no
                    // pending changes.
                    branchRecords.Add(branch);
                }
                dataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Works like GetRecords without a WHERE clause, so the list holds every row of the branch
        /// table in the order the database returns them; an empty table gives true and an empty
        /// list.
        /// </summary>
        public bool GetAll(out ArrayList branchRecords)
        {
            branchRecords = new ArrayList();
            ClsBranch branch;

            string sql = "SELECT * FROM [branch]";

            SqlDataReader dataReader;
            try
            {
                if (!sqlEngine.ReadData(sql, out dataReader))
                    throw new Exception("Error in Get function");
                while (dataReader.Read())
                {
                    branch = new ClsBranch();
                    if (!Convert.IsDBNull(dataReader["br_id"]))
                        branch.br_id = Convert.ToInt64(dataReader["br_id"].ToString());
                    else
                        branch.br_id = 0;
                    branch.oldData.br_id = branch.br_id;
                    if (!Convert.IsDBNull(dataReader["br_name"]))
                        branch.br_name = Convert.ToString(dataReader["br_name"].ToString());
                    else
                        branch.br_name = null;
                    branch.oldData.br_name = branch.br_name;
                    if (!Convert.IsDBNull(dataReader["br_reposit"]))
                        branch.br_reposit = Convert.ToByte(dataReader["br_reposit"].ToString());
                    else
                        branch.br_reposit = 0;
                    branch.oldData.br_reposit = branch.br_reposit;
                    if (!Convert.IsDBNull(dataReader["br_active"]))
                        branch.br_active = Convert.ToByte(dataReader["br_active"].ToString());
                    else
                        branch.br_active = 0;
                    branch.oldData.br_active = branch.br_active;
                    if (!Convert.IsDBNull(dataReader["br_address"]))
                        branch.br_address = Convert.ToString(dataReader["br_address"].ToString());
                    else
                        branch.br_address = null;
                    branch.oldData.br_address = branch.br_address;
                    if (!Convert.IsDBNull(dataReader["br_phone1"]))
                        branch.br_phone1 = Convert.ToInt64(dataReader["br_phone1"].ToString());
                    else
                        branch.br_phone1 = null;
                    branch.oldData.br_phone1 = branch.br_phone1;
                    if (!Convert.IsDBNull(dataReader["br_phone2"]))
                        branch.br_phone2 = Convert.ToInt64(dataReader["br_phone2"].ToString());
                    else
                        branch.br_phone2 = null;
                    branch.oldData.br_phone2 = branch.br_phone2;
                    if (!Convert.IsDBNull(dataReader["br_manager"]))
                        branch.br_manager = Convert.ToInt64(dataReader["br_manager"].ToString());
                    else
                        branch.br_manager = null;
                    branch.oldData.br_manager = branch.br_manager;
                    if (!Convert.IsDBNull(dataReader["br_Computer"]))
                        branch.br_Computer = Convert.ToInt32(dataReader["br_Computer"].ToString());
                    else
                        branch.br_Computer = null;
                    branch.oldData.br_Computer = branch.br_Computer;
                    if (!Convert.IsDBNull(dataReader["br_Seed"]))
                        branch.br_Seed = Convert.ToInt32(dataReader["br_Seed"].ToString());
                    else
                        branch.br_Seed = 0;
                    branch.oldData.br_Seed = branch.br_Seed;
                    branch.ResetChangesFlags();
                    branchRecords.Add(branch);
                }
                dataReader.Close();
                if (branchRecords.Count == 0)
                    branch = null;
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, for example
        /// O'Neil becomes O''Neil; null becomes an empty string, giving a comparison against ''.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds "colName&gt;'cmpValue' ORDER BY colName" and passes it to the GetRecord overload
        /// that takes a condition string. For colName br_name and cmpValue "M" the text is
        /// br_name&gt;'M' ORDER BY br_name, so ascending order puts the nearest greater value
        /// first. Only cmpValue is escaped; colName is inserted as given.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsBranch nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeLiteral(cmpValue) + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// sqlCondition is joined with AND before the ORDER BY, so it must be a bare predicate
        /// without its own ORDER BY, for example br_active=1.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsBranch nextRecord)
        {
            return GetRecord(colName + ">'" + EscapeLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Mirror of GetNext: the less-than test with DESC order puts the nearest smaller value
        /// first, for example br_id&lt;'10' ORDER BY br_id DESC.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsBranch prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeLiteral(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Combines the less-than test and sqlCondition with AND, as the four-argument GetNext
        /// does.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsBranch prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Runs "SELECT * FROM [branch] ORDER BY colName" and lets the GetRecord overload taking a
        /// reader fill firstRecord. There is no catch here. A false from ReadData returns false,
        /// but a false from the reader-based GetRecord raises an exception to the caller instead.
        /// </summary>
        public bool GetFirst(string colName, out ClsBranch firstRecord)
        {
            // Assigned first so the out parameter is set on the early return when ReadData fails.
            firstRecord = null;
            SqlDataReader dataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [branch] ORDER BY " + colName, out dataReader))
                return false;
            if (!GetRecord(dataReader, out firstRecord))
                throw new Exception("Error in Get function");
            dataReader.Close();
            return true;
        }

        /// <summary>
        /// Same as the two-argument GetFirst with sqlCondition after WHERE, so the lowest colName
        /// value among matching rows comes first.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsBranch firstRecord)
        {
            firstRecord = null;
            SqlDataReader dataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [branch] WHERE " + sqlCondition + " ORDER BY " + colName, out dataReader))
                return false;
            if (!GetRecord(dataReader, out firstRecord))
                throw new Exception("Error in Get function");
            dataReader.Close();
            return true;
        }

        /// <summary>
        /// Descending order on colName puts the highest value first; error handling matches
        /// GetFirst.
        /// </summary>
        public bool GetLast(string colName, out ClsBranch lastRecord)
        {
            lastRecord = null;
            SqlDataReader dataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [branch] ORDER BY " + colName + " DESC", out dataReader))
                return false;
            if (!GetRecord(dataReader, out lastRecord))
                throw new Exception("Error in Get function");
            dataReader.Close();
            return true;
        }

        /// <summary>
        /// Filters by sqlCondition before the descending sort, so the highest colName value among
        /// matching rows comes first.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsBranch lastRecord)
        {
            lastRecord = null;
            SqlDataReader dataReader;
            if (!sqlEngine.ReadData("SELECT * FROM [branch] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dataReader))
                return false;
            if (!GetRecord(dataReader, out lastRecord))
                throw new Exception("Error in Get function");
            dataReader.Close();
            return true;
        }

        /// <summary>
        /// Inserts a branch row holding only the columns whose *_changed flag is set, then copies
        /// every field into oldData and clears the flags. When nothing is flagged it returns true
        /// without touching the database.
        /// </summary>
        public bool Add()
        {
            string sql;
            string valuesStr = "";
            string columnsStr = "";
            SqlParameter param;
            ArrayList paramList = new ArrayList();
            try
            {
                // Numeric columns are written as N'...' literals from ToString, while br_name and
                // br_address go through SqlParameter objects. The column and value lists grow in
                // the same branch, so their positions always match.
                if (this.br_id_changed)
                {
                    columnsStr += "br_id,";
                    valuesStr += "N'" + this.br_id.ToString() + "',";
                }
                if (this.br_name_changed)
                {
                    columnsStr += "br_name,";
                    valuesStr += "@br_name,";
                    // A null br_name is inserted as an empty string, not SQL null; Update, by
                    // contrast, writes null for a null df_br_name.
                    param = new SqlParameter("@br_name", this.br_name ?? "");
                    paramList.Add(param);
                }
                if (this.br_reposit_changed)
                {
                    columnsStr += "br_reposit,";
                    valuesStr += "N'" + this.br_reposit.ToString() + "',";
                }
                if (this.br_active_changed)
                {
                    columnsStr += "br_active,";
                    valuesStr += "N'" + this.br_active.ToString() + "',";
                }
                if (this.br_address_changed)
                {
                    columnsStr += "br_address,";
                    valuesStr += "@br_address,";
                    param = new SqlParameter("@br_address", this.br_address ?? "");
                    paramList.Add(param);
                }
                if (this.br_phone1_changed)
                {
                    columnsStr += "br_phone1,";
                    // For these columns a null value becomes the bare word null, otherwise a
                    // quoted literal; br_phone1 null adds "null," and 42 adds "N'42',".
                    valuesStr += this.br_phone1 == null ? "null," : "N'" + this.br_phone1.ToString() + "',";
                }
                if (this.br_phone2_changed)
                {
                    columnsStr += "br_phone2,";
                    valuesStr += this.br_phone2 == null ? "null," : "N'" + this.br_phone2.ToString() + "',";
                }
                if (this.br_manager_changed)
                {
                    columnsStr += "br_manager,";
                    valuesStr += this.br_manager == null ? "null," : "N'" + this.br_manager.ToString() + "',";
                }
                if (this.br_Computer_changed)
                {
                    columnsStr += "br_Computer,";
                    valuesStr += this.br_Computer == null ? "null," : "N'" + this.br_Computer.ToString() + "',";
                }
                if (this.br_Seed_changed)
                {
                    columnsStr += "br_Seed,";
                    valuesStr += "N'" + this.br_Seed.ToString() + "',";
                }
                // With no flagged column there is nothing to insert, so the method returns before
                // building SQL and leaves oldData and the flags as they were.
                if (columnsStr == "")
                    return true;
                // Both lists end with a comma; trimming one character from each gives, for a
                // changed br_name and br_active 1, INSERT INTO [branch] (br_name,br_active) VALUES
                // (@br_name,N'1').
                columnsStr = columnsStr.Substring(0, columnsStr.Length - 1);
                valuesStr = valuesStr.Substring(0, valuesStr.Length - 1);

                sql = "INSERT INTO [branch] (" + columnsStr + ") VALUES (" + valuesStr + ")";
                // The parameter-free NonQueryCommand overload is used when neither string column
                // was included; otherwise the SqlParameter list goes with the statement.
                if (paramList.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sql))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else if (!sqlEngine.NonQueryCommand(sql, paramList))
                    throw new Exception("Error in Add function, can not execute sql statement");
                // Runs only after the insert succeeded and copies every field, including those not
                // sent, so the snapshot matches the whole object.
                this.oldData.br_id = this.br_id;
                this.oldData.br_name = this.br_name;
                this.oldData.br_reposit = this.br_reposit;
                this.oldData.br_active = this.br_active;
                this.oldData.br_address = this.br_address;
                this.oldData.br_phone1 = this.br_phone1;
                this.oldData.br_phone2 = this.br_phone2;
                this.oldData.br_manager = this.br_manager;
                this.oldData.br_Computer = this.br_Computer;
                this.oldData.br_Seed = this.br_Seed;
                this.ResetChangesFlags();
                // Replication needs both switches on and gets the same statement text and, when
                // present, the same parameter list, after the local insert succeeded.
                if (ClsFenmevik.replicationActive)
                    if (ClsBranch.replicationActive)
                        if (paramList.Count == 0)
                            Replicate(sql);
                        else
                            Replicate(sql, paramList);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Builds the same INSERT as Add but does not execute it. The statement is appended to
        /// transactions and its parameter list to parameters, both supplied by the caller for later
        /// execution together.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sql;
            string valuesStr = "";
            string columnsStr = "";
            SqlParameter param;
            ArrayList paramList = new ArrayList();
            try
            {
                if (this.br_id_changed)
                {
                    columnsStr += "br_id,";
                    valuesStr += "N'" + this.br_id.ToString() + "',";
                }
                if (this.br_name_changed)
                {
                    columnsStr += "br_name,";
                    valuesStr += "@br_name,";
                    param = new SqlParameter("@br_name", this.br_name ?? "");
                    paramList.Add(param);
                }
                if (this.br_reposit_changed)
                {
                    columnsStr += "br_reposit,";
                    valuesStr += "N'" + this.br_reposit.ToString() + "',";
                }
                if (this.br_active_changed)
                {
                    columnsStr += "br_active,";
                    valuesStr += "N'" + this.br_active.ToString() + "',";
                }
                if (this.br_address_changed)
                {
                    columnsStr += "br_address,";
                    valuesStr += "@br_address,";
                    param = new SqlParameter("@br_address", this.br_address ?? "");
                    paramList.Add(param);
                }
                if (this.br_phone1_changed)
                {
                    columnsStr += "br_phone1,";
                    valuesStr += this.br_phone1 == null ? "null," : "N'" + this.br_phone1.ToString() + "',";
                }
                if (this.br_phone2_changed)
                {
                    columnsStr += "br_phone2,";
                    valuesStr += this.br_phone2 == null ? "null," : "N'" + this.br_phone2.ToString() + "',";
                }
                if (this.br_manager_changed)
                {
                    columnsStr += "br_manager,";
                    valuesStr += this.br_manager == null ? "null," : "N'" + this.br_manager.ToString() + "',";
                }
                if (this.br_Computer_changed)
                {
                    columnsStr += "br_Computer,";
                    valuesStr += this.br_Computer == null ? "null," : "N'" + this.br_Computer.ToString() + "',";
                }
                if (this.br_Seed_changed)
                {
                    columnsStr += "br_Seed,";
                    valuesStr += "N'" + this.br_Seed.ToString() + "',";
                }
                if (columnsStr == "")
                    return true;
                columnsStr = columnsStr.Substring(0, columnsStr.Length - 1);
                valuesStr = valuesStr.Substring(0, valuesStr.Length - 1);

                sql = "INSERT INTO [branch] (" + columnsStr + ") VALUES (" + valuesStr + ")";
                // Both lists are appended together, an empty parameter list included, so entry i
                // of parameters belongs to entry i of transactions.
                transactions.Add(sql);
                parameters.Add(paramList);
                // The snapshot and flags are updated now, when the command is queued, not when the
                // queued commands later run.
                this.oldData.br_id = this.br_id;
                this.oldData.br_name = this.br_name;
                this.oldData.br_reposit = this.br_reposit;
                this.oldData.br_active = this.br_active;
                this.oldData.br_address = this.br_address;
                this.oldData.br_phone1 = this.br_phone1;
                this.oldData.br_phone2 = this.br_phone2;
                this.oldData.br_manager = this.br_manager;
                this.oldData.br_Computer = this.br_Computer;
                this.oldData.br_Seed = this.br_Seed;
                this.ResetChangesFlags();
                // ReplicateSqlCommands receives the caller's lists after the insert has already
                // been appended to them.
                if (ClsFenmevik.replicationActive)
                    if (ClsBranch.replicationActive)
                        if (paramList.Count == 0)
                            ReplicateSqlCommands(sql, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sql, paramList, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Deletes the row whose br_id matches this object's br_id field, whereas the readers and
        /// Update key on df_br_id. Failures are reported as in the other methods.
        /// </summary>
        public bool Delete()
        {
            string sql = "DELETE FROM [branch] WHERE br_id='" + this.br_id.ToString() + "' AND ";

            // Strips the trailing " AND ", leaving for br_id 7 the text DELETE FROM [branch] WHERE
            // br_id='7'.
            sql = sql.Substring(0, sql.Length - 5);

            try
            {
                if (!sqlEngine.NonQueryCommand(sql))
                    throw new Exception("Error in Delete function");
                // Only the flags are reset; oldData and the field values keep what they held
                // before the delete.
                this.ResetChangesFlags();
                // The plain Replicate overload is used because the DELETE carries no parameters.
                if (ClsFenmevik.replicationActive)
                    if (ClsBranch.replicationActive)
                        Replicate(sql);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Queues the DELETE built as in Delete into the caller's lists instead of running it;
        /// unlike Delete it leaves the change flags as they are.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sql = "DELETE FROM [branch] WHERE br_id='" + this.br_id.ToString() + "' AND ";

            sql = sql.Substring(0, sql.Length - 5);

            try
            {
                transactions.Add(sql);
                // An empty parameter list keeps parameters the same length as transactions.
                parameters.Add(new ArrayList());
                if (ClsFenmevik.replicationActive)
                    if (ClsBranch.replicationActive)
                        ReplicateSqlCommands(sql, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Writes the flagged columns back to the row keyed by df_br_id, taking the new values from
        /// the df_ fields. With nothing flagged it returns true without a database call. After
        /// success it copies the br_ fields into oldData, clears the flags and replicates when both
        /// switches are on.
        /// </summary>
        public bool Update()
        {
            string sql = "UPDATE [branch] SET ";

            SqlParameter param;
            ArrayList paramList = new ArrayList();
            try
            {
                string set_values = "";
                string sqlCondition;
                // Each flagged column adds one "col=value," piece: a null df_ value writes SQL
                // null, br_name and br_address use parameters, and the rest become N'...'
                // literals.
                if (this.br_id_changed)
                {
                    if (this.df_br_id == null)
                    {
                        set_values += "br_id=null,";
                    }
                    else
                    {
                        set_values += "br_id=N'" + this.df_br_id.ToString() + "',";
                    }
                }
                if (this.br_name_changed)
                {
                    if (this.df_br_name == null)
                    {
                        set_values += "br_name=null,";
                    }
                    else
                    {
                        set_values += "br_name=@br_name,";
                        // A null df_br_name took the branch above and is stored as SQL null; only
                        // a non-null name becomes a parameter.
                        param = new SqlParameter("@br_name", this.df_br_name);
                        paramList.Add(param);
                    }
                }
                if (this.br_reposit_changed)
                {
                    if (this.df_br_reposit == null)
                    {
                        set_values += "br_reposit=null,";
                    }
                    else
                    {
                        set_values += "br_reposit=N'" + this.df_br_reposit.ToString() + "',";
                    }
                }
                if (this.br_active_changed)
                {
                    if (this.df_br_active == null)
                    {
                        set_values += "br_active=null,";
                    }
                    else
                    {
                        set_values += "br_active=N'" + this.df_br_active.ToString() + "',";
                    }
                }
                if (this.br_address_changed)
                {
                    if (this.df_br_address == null)
                    {
                        set_values += "br_address=null,";
                    }
                    else
                    {
                        set_values += "br_address=@br_address,";
                        param = new SqlParameter("@br_address", this.df_br_address);
                        paramList.Add(param);
                    }
                }
                if (this.br_phone1_changed)
                {
                    if (this.df_br_phone1 == null)
                    {
                        set_values += "br_phone1=null,";
                    }
                    else
                    {
                        set_values += "br_phone1=N'" + this.df_br_phone1.ToString() + "',";
                    }
                }
                if (this.br_phone2_changed)
                {
                    if (this.df_br_phone2 == null)
                    {
                        set_values += "br_phone2=null,";
                    }
                    else
                    {
                        set_values += "br_phone2=N'" + this.df_br_phone2.ToString() + "',";
                    }
                }
                if (this.br_manager_changed)
                {
                    if (this.df_br_manager == null)
                    {
                        set_values += "br_manager=null,";
                    }
                    else
                    {
                        set_values += "br_manager=N'" + this.df_br_manager.ToString() + "',";
                    }
                }
                if (this.br_Computer_changed)
                {
                    if (this.df_br_Computer == null)
                    {
                        set_values += "br_Computer=null,";
                    }
                    else
                    {
                        set_values += "br_Computer=N'" + this.df_br_Computer.ToString() + "',";
                    }
                }
                if (this.br_Seed_changed)
                {
                    if (this.df_br_Seed == null)
                    {
                        set_values += "br_Seed=null,";
                    }
                    else
                    {
                        set_values += "br_Seed=N'" + this.df_br_Seed.ToString() + "',";
                    }
                }
                // No pending change means no statement; oldData and the flags stay as they were.
                if (set_values == "")
                    return true;
                sql += set_values;
                // Every SET piece ends with a comma, so this removes the last one before the WHERE
                // is appended.
                if (sql[sql.Length - 1] == ',')
                    sql = sql.Substring(0, sql.Length - 1);
                sqlCondition = " WHERE ";
    
                sqlCondition += "br_id='" + this.df_br_id.ToString() + "' AND ";

                sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);

                // For df_br_id 7 with br_name changed and br_phone1 changed to null, the text is
                // now UPDATE [branch] SET br_name=@br_name,br_phone1=null WHERE br_id='7'.
                sql += sqlCondition;
                // The NonQueryCommand overload is chosen by whether a string column added a
                // parameter, as in Add.
                if (paramList.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sql))
                        throw new Exception("Error in Update function");
                }
                else if (!sqlEngine.NonQueryCommand(sql, paramList))
                    throw new Exception("Error in Update function");
                // The snapshot is taken from the br_ fields, not the df_ fields used to build the
                // SET list.
                this.oldData.br_id = this.br_id;
                this.oldData.br_name = this.br_name;
                this.oldData.br_reposit = this.br_reposit;
                this.oldData.br_active = this.br_active;
                this.oldData.br_address = this.br_address;
                this.oldData.br_phone1 = this.br_phone1;
                this.oldData.br_phone2 = this.br_phone2;
                this.oldData.br_manager = this.br_manager;
                this.oldData.br_Computer = this.br_Computer;
                this.oldData.br_Seed = this.br_Seed;
                this.ResetChangesFlags();
                // Replicates the exact UPDATE text, with its parameters when there are any, after
                // the local update succeeded.
                if (ClsFenmevik.replicationActive)
                    if (ClsBranch.replicationActive)
                        if (paramList.Count == 0)
                            Replicate(sql);
                        else
                            Replicate(sql, paramList);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

    }

}
