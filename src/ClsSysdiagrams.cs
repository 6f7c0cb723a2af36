/*
 * Maps the sysdiagrams table to ClsSysdiagrams objects that track which properties changed. Each
 * property setter stores the new value in both the backing field and the oldData snapshot, and
 * most setters also raise a change flag. The loaders assign through these setters and then clear
 * the flags, so a freshly read object has nothing pending. Rows are read from a reader the caller
 * opened, from a condition the caller supplies, or by the current diagram_id, with the binary
 * definition column decoded into an Image. DependanciesExist runs the queries collected in
 * relationshipChecks.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GenericDBEngine;

/// <summary>
/// Summary description for ClsSysdiagrams
/// </summary>
public static partial class ClsFenmevik
{
    [Serializable]
    public partial class ClsSysdiagrams
    {
        /// <summary>
        /// Backing fields for the properties below. df_diagram_id is the key that the parameterless
        /// GetRecord and GetRecord(out) look up.
        /// </summary>
        private string df_name;
        private int df_principal_id;
        private int df_diagram_id;
        private int? df_version;
        private Image df_definition;

        /// <summary>
        /// Exposed through BasicQueryString; the GetRecord methods here write their own SELECT text
        /// instead of reading this field.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [sysdiagrams]";
        /// <summary>
        /// Query strings for DependanciesExist, each checked with sqlEngine.DataExists in list
        /// order.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        /// <summary>
        /// Public flags raised by the property setters. The principal_id setter raises its flag on
        /// every assignment, while assigning diagram_id never raises diagram_id_changed.
        /// </summary>
        public bool name_changed = false;
        public bool principal_id_changed = false;
        public bool diagram_id_changed = false;
        public bool version_changed = false;
        public bool definition_changed = false;

        /// <summary>
        /// Snapshot that the setters compare against and overwrite. After a setter runs, it holds
        /// the value just assigned, which is not necessarily the value in the database.
        /// </summary>
        private OldData oldData = new OldData();

        public ClsSysdiagrams()
        {
        }
        /// <summary>
        /// Sets only the key, so that GetRecord() or GetRecord(out) can then load the rest of the
        /// row.
        /// </summary>
        public ClsSysdiagrams(int diagram_id)
        {
            this.diagram_id = diagram_id;
        }
        /// <summary>
        /// Returns true when the checks completed and gives the answer through dependancyExists,
        /// stopping at the first query that finds data. If a DataExists call fails, it returns
        /// false at once. With an empty relationshipChecks list no query runs, and dependancyExists
        /// keeps its initial value of true.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;
            try
            {
                foreach (string checkQuery in relationshipChecks)
                {
                    if (!sqlEngine.DataExists(checkQuery, out dependancyExists))
                        return false;
                    if (dependancyExists)
                        return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }
        /// <summary>
        /// Returns the table name rather than any field values.
        /// </summary>
        public override string ToString()
        {
            return "sysdiagrams";
        }
        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }
        public string name
        {
            get { return df_name; }
            set
            {
                // Assigning the value already held in oldData does nothing. A different value is
                // stored in df_name and oldData and raises name_changed. For example, setting "A"
                // twice raises the flag only on the first call.
                if (oldData.name != value)
                {
                    df_name = value;
                    oldData.name = value;
                    name_changed = true;
                }
            }
        }
        /// <summary>
        /// Unlike name, there is no comparison here. Every assignment, even of the same value,
        /// stores the value and raises principal_id_changed.
        /// </summary>
        public int principal_id
        {
            get { return df_principal_id; }
            set 
            { 
                df_principal_id = value;
                oldData.principal_id = value;
                principal_id_changed = true;
            }
        }
        /// <summary>
        /// Stores the key in the field and in oldData without raising any flag.
        /// </summary>
        public int diagram_id
        {
            get { return df_diagram_id; }
            set
            {
                df_diagram_id = value;
                oldData.diagram_id = value;
            }
        }
        /// <summary>
        /// Compares nullable values, so null to null counts as no change while null to 0 counts as
        /// a change.
        /// </summary>
        public int? version
        {
            get { return df_version; }
            set
            {
                if (oldData.version != value)
                {
                    df_version = value;
                    oldData.version = value;
                    version_changed = true;
                }
            }
        }
        /// <summary>
        /// Images are compared by reference, so assigning a different Image object with the same
        /// picture still raises definition_changed.
        /// </summary>
        public Image definition
        {
            get { return df_definition; }
            set
            {
                if (oldData.definition != value)
                {
                    df_definition = value;
                    oldData.definition = value;
                    definition_changed = true;
                }
            }
        }
        /// <summary>
        /// Clears all five flags. The loaders call it last so that the values they just assigned
        /// through the setters are not reported as changes.
        /// </summary>
        public void ResetChangesFlags()
        {
            name_changed = false;
            principal_id_changed = false;
            diagram_id_changed = false;
            version_changed = false;
            definition_changed = false;
        }
        /// <summary>
        /// Reads the next row from a reader the caller opened and still owns; the reader is not
        /// closed here. The result goes to a new object, not this one. False means an error, and
        /// true with null means the reader had no more rows.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsSysdiagrams sysdiagrams)
        {
            sysdiagrams = new ClsSysdiagrams();
            try
            {
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["name"]))
                        sysdiagrams.name = Convert.ToString(dr["name"].ToString());
                    else
                        sysdiagrams.name = null;
                    sysdiagrams.oldData.name = sysdiagrams.name;
                    if (!Convert.IsDBNull(dr["principal_id"]))
                        sysdiagrams.principal_id = Convert.ToInt32(dr["principal_id"].ToString());
                    else
                        sysdiagrams.principal_id = 0;
                    sysdiagrams.oldData.principal_id = sysdiagrams.principal_id;
                    if (!Convert.IsDBNull(dr["diagram_id"]))
                        sysdiagrams.diagram_id = Convert.ToInt32(dr["diagram_id"].ToString());
                    else
                        sysdiagrams.diagram_id = 0;
                    sysdiagrams.oldData.diagram_id = sysdiagrams.diagram_id;
                    if (!Convert.IsDBNull(dr["version"]))
                        sysdiagrams.version = Convert.ToInt32(dr["version"].ToString());
                    else
                        sysdiagrams.version = null;
                    sysdiagrams.oldData.version = sysdiagrams.version;
                    if (!Convert.IsDBNull(dr["definition"]))
                    {
                        try
                        {
                            // The binary column is cast to byte[] and decoded by Image.FromStream.
                            // Bytes that are not a readable image raise ArgumentException and
                            // leave definition null instead of failing the whole load.
                            sysdiagrams.definition = Image.FromStream(new MemoryStream((byte[])dr["definition"]));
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
                }
                else
                    sysdiagrams = null;
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            sysdiagrams = null;
            return false;
        }
        /// <summary>
        /// Loads the first row that matches condition, inserted verbatim after WHERE, into a new
        /// object. It uses its own SqlEngine built from connectionString and closes the reader
        /// afterwards. True with null means no match, and false means an error.
        /// </summary>
        public bool GetRecord(string condition, out ClsSysdiagrams sysdiagrams)
        {
            string stQuery = "SELECT * FROM [sysdiagrams]";
            stQuery += " WHERE " + condition;
            sysdiagrams = new ClsSysdiagrams();
            try
            {
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                SqlDataReader dr;
                if (!sqlEngine.ReadData(stQuery, out dr))
                    throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["name"]))
                        sysdiagrams.name = Convert.ToString(dr["name"].ToString());
                    else
                        sysdiagrams.name = null;
                    sysdiagrams.oldData.name = sysdiagrams.name;
                    if (!Convert.IsDBNull(dr["principal_id"]))
                        sysdiagrams.principal_id = Convert.ToInt32(dr["principal_id"].ToString());
                    else
                        sysdiagrams.principal_id = 0;
                    sysdiagrams.oldData.principal_id = sysdiagrams.principal_id;
                    if (!Convert.IsDBNull(dr["diagram_id"]))
                        sysdiagrams.diagram_id = Convert.ToInt32(dr["diagram_id"].ToString());
                    else
                        sysdiagrams.diagram_id = 0;
                    sysdiagrams.oldData.diagram_id = sysdiagrams.diagram_id;
                    if (!Convert.IsDBNull(dr["version"]))
                        sysdiagrams.version = Convert.ToInt32(dr["version"].ToString());
                    else
                        sysdiagrams.version = null;
                    sysdiagrams.oldData.version = sysdiagrams.version;
                    if (!Convert.IsDBNull(dr["definition"]))
                    {
                        try
                        {
                            sysdiagrams.definition = Image.FromStream(new MemoryStream((byte[])dr["definition"]));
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
                }
                else
                    sysdiagrams = null;
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            sysdiagrams = null;
            return false;
        }
        /// <summary>
        /// Reloads this object in place from the row whose diagram_id equals df_diagram_id. A
        /// missing row is not returned as null: it throws, and the inner handler turns that into
        /// false. False here therefore covers both an error and a missing record.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                string condition = " WHERE ";
                // For diagram_id 5 this gives " WHERE diagram_id='5'" once the trailing " AND " is
                // cut off.
                condition += "diagram_id='" + df_diagram_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                string stQuery = "SELECT * FROM [sysdiagrams]" + condition;
                try
                {
                    SqlEngine sqlEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(stQuery, out dr))
                        throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["name"]))
                            name = Convert.ToString(dr["name"].ToString());
                        else
                            name = null;
                        oldData.name = name;
                        if (!Convert.IsDBNull(dr["principal_id"]))
                            principal_id = Convert.ToInt32(dr["principal_id"].ToString());
                        else
                            principal_id = 0;
                        oldData.principal_id = principal_id;
                        if (!Convert.IsDBNull(dr["diagram_id"]))
                            diagram_id = Convert.ToInt32(dr["diagram_id"].ToString());
                        else
                            diagram_id = 0;
                        oldData.diagram_id = diagram_id;
                        if (!Convert.IsDBNull(dr["version"]))
                            version = Convert.ToInt32(dr["version"].ToString());
                        else
                            version = null;
                        oldData.version = version;
                        if (!Convert.IsDBNull(dr["definition"]))
                        {
                            try
                            {
                                definition = Image.FromStream(new MemoryStream((byte[])dr["definition"]));
                            }
                            catch (ArgumentException)
                            {
                                definition = null;
                                oldData.definition = null;
                            }
                        }
                        else
                            definition = null;
                        oldData.definition = definition;

                        // Without this call, principal_id_changed would stay set after every
                        // reload, because its setter raises the flag on each assignment.
                        ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed before throwing because the catch block below does
                        // not close it.
                        dr.Close();
                        throw new Exception("Record not found");
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Reached for errors while building the query, or when the inner handler rethrows
                // in debugExceptionsMode. In that case the message may be shown a second time
                // before the exception is rethrown again.
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }
        /// <summary>
        /// Looks up the row for df_diagram_id as GetRecord() does, but fills a new object created
        /// with the same key and leaves this one untouched. A missing row gives true with null
        /// instead of an exception.
        /// </summary>
        public bool GetRecord(out ClsSysdiagrams sysdiagrams)
        {
            string condition = " WHERE ";
            condition += "diagram_id='" + df_diagram_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            sysdiagrams = new ClsSysdiagrams(df_diagram_id);
            string stQuery = "SELECT * FROM [sysdiagrams]" + condition;
            try
            {
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                SqlDataReader dr;
                if (!sqlEngine.ReadData(stQuery, out dr))
                    throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["name"]))
                        sysdiagrams.name = Convert.ToString(dr["name"].ToString());
                    else
                        sysdiagrams.name = null;
                    sysdiagrams.oldData.name = sysdiagrams.name;
                    if (!Convert.IsDBNull(dr["principal_id"]))
                        sysdiagrams.principal_id = Convert.ToInt32(dr["principal_id"].ToString());
                    else
                        sysdiagrams.principal_id = 0;
                    sysdiagrams.oldData.principal_id = sysdiagrams.principal_id;
                    if (!Convert.IsDBNull(dr["diagram_id"]))
                        sysdiagrams.diagram_id = Convert.ToInt32(dr["diagram_id"].ToString());
                    else
                        sysdiagrams.diagram_id = 0;
                    sysdiagrams.oldData.diagram_id = sysdiagrams.diagram_id;
                    if (!Convert.IsDBNull(dr["version"]))
                        sysdiagrams.version = Convert.ToInt32(dr["version"].ToString());
                    else
                        sysdiagrams.version = null;
                    sysdiagrams.oldData.version = sysdiagrams.version;
                    if (!Convert.IsDBNull(dr["definition"]))
                    {
                        try
                        {
                            // As in the other loaders, an image that cannot be decoded leaves the
                            // property null, and the oldData assignment after the catch sets the
                            // snapshot to null as well.
                            sysdiagrams.definition = Image.FromStream(new MemoryStream((byte[])dr["definition"]));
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
                }
                else
                    sysdiagrams = null;
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            sysdiagrams = null;
            return false;
        }
    }
}
