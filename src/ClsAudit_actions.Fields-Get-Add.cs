/*
 * Maps the audit_actions table onto ClsAudit_actions objects. Property setters record which
 * columns were assigned, using per-column changed flags and a private oldData snapshot. The Get
 * methods load rows and then clear those flags, and Add turns exactly the flagged columns into a
 * parameterised INSERT. GetNext, GetPrevious, GetFirst and GetLast reuse the two GetRecord
 * overloads by composing WHERE and ORDER BY text. AddSqlCommands builds the same INSERT but
 * appends it, with its parameters, to caller-owned lists instead of running it. Both insert paths
 * replicate only when ClsFenmevik.replicationActive and this class's replicationActive are both
 * true.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;
using System.Data;
using System.Data.SqlClient;
    public static partial class ClsFenmevik
    {
        //#########################################################################################
        //Table Class
        //#########################################################################################
        [Serializable()]
        public partial class ClsAudit_actions
        {
            //#########################################################################################
            //Generic Attributes
            public static bool replicationActive = true;
            //Attribute
            private Int64 df_act_key;
            /// <summary>
            /// Setting the key updates the snapshot but raises no changed flag, so act_key is never
            /// part of Add's column list. After an insert, the key is filled by GetTopRecordID
            /// writing directly into df_act_key.
            /// </summary>
            public Int64 act_key{ get{ return df_act_key; } set { df_act_key = value; oldData.act_key = value;  } }
            private string df_act_name;
            /// <summary>
            /// The setter compares against oldData rather than the backing field, and on a
            /// difference updates both and sets the flag. For example, on a fresh object (snapshot
            /// null), setting act_name to Login stores it and flags it, while setting Login a
            /// second time changes nothing. Assigning null to a fresh object equals the null
            /// snapshot and raises no flag.
            /// </summary>
            public string act_name
            { get { return df_act_name; } 
              set { 
                        if (oldData.act_name != value)
                        {
                          df_act_name = value;
                          oldData.act_name = value;
                          act_name_changed = true;
                        }
                    }
            }
            /// <summary>
            /// Same compare-with-snapshot rule as act_name: only a value different from
            /// oldData.act_table_name is stored and flagged.
            /// </summary>
            private string df_act_table_name;
            public string act_table_name
            { get { return df_act_table_name; } 
              set { 
                        if (oldData.act_table_name != value)
                        {
                          df_act_table_name = value;
                          oldData.act_table_name = value;
                          act_table_name_changed = true;
                        }
                    }
            }
            /// <summary>
            /// Same rule again, so repeating an assignment of the same column name leaves
            /// act_column_name_changed as it was.
            /// </summary>
            private string df_act_column_name;
            public string act_column_name
            { get { return df_act_column_name; } 
              set { 
                        if (oldData.act_column_name != value)
                        {
                          df_act_column_name = value;
                          oldData.act_column_name = value;
                          act_column_name_changed = true;
                        }
                    }
            }
            private byte df_act_enabled;
            /// <summary>
            /// Unlike the string setters, this one flags a change on every assignment, even of the
            /// same value. Any write to act_enabled therefore puts the column into the next INSERT.
            /// </summary>
            public byte act_enabled
            { get { return df_act_enabled; } 
              set { df_act_enabled = value; oldData.act_enabled = value; act_enabled_changed = true; }
            }
            //Attribute Flags
            public bool act_key_changed = false;
            /// <summary>
            /// Add and AddSqlCommands read these flags to choose the INSERT columns, and
            /// ResetChangesFlags clears them all.
            /// </summary>
            public bool act_name_changed = false;
            public bool act_table_name_changed = false;
            public bool act_column_name_changed = false;
            public bool act_enabled_changed = false;
            //Relationship checks
            public ArrayList relationshipChecks = new ArrayList();
            /// <summary>
            /// Runs each text in relationshipChecks through sqlEngine.DataExists and stops at the
            /// first check that finds data. The return value reports whether the checks ran without
            /// error, and the out value reports whether a dependency was found. The out value
            /// starts as true, so an empty relationshipChecks list returns true with
            /// dependancyExists true. If every check finds nothing, it ends holding false from the
            /// last check.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                //Initialize
                dependancyExists = true;
                //Check relationships
                  try
                  {
                    foreach (string check in relationshipChecks)
                    {
                        // A failing DataExists call ends the loop at once with a false return.
                        if (!sqlEngine.DataExists(check, out dependancyExists)) return false;
                        // The first check that finds data ends the loop with true, so the later
                        // checks are skipped.
                        if (dependancyExists) return true;
                    };
                  }
                  catch (Exception exc)
                  {
                    if (debugMode) MessageBox.Show(exc.Message);
                    if (debugExceptionsMode) throw exc;
                    else
                    {
                      // On the swallowed-exception path the method returns false, whatever
                      // dependancyExists holds at that moment.
                      return false;
                    }
                  }
                  return true;

            }
            //Old Data
            [Serializable()]
            private class OldData
            {
                /// <summary>
                /// The snapshot's initial values are 0 for the numbers and null for the strings.
                /// That is why a string setter on a fresh object treats any non-null value as a
                /// change.
                /// </summary>
                public Int64 act_key = 0;
                public string act_name;
                public string act_table_name;
                public string act_column_name;
                public byte act_enabled = 0;
            }
            /// <summary>
            /// Each instance owns its own snapshot. OldData is marked Serializable like the outer
            /// class, because a serialized instance must carry this field along.
            /// </summary>
            private OldData oldData = new OldData();
            //#########################################################################################
            //General Functions
            //#########################################################################################
    
            public override string ToString()
            {
                // ToString yields the table name instead of any field values, so every instance
                // prints as audit_actions.
                return "audit_actions";
            }
    
            /// <summary>
            /// Defaults to selecting all columns of audit_actions. The setter replaces it with no
            /// check.
            /// </summary>
            private string basicQueryString="SELECT * FROM [audit_actions]";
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
            //#########################################################################################
            //Table Column Names
            //#########################################################################################
            public static class Column_Names
            {
                /// <summary>
                /// Returns the column names as plain strings, which suit the colName arguments of
                /// the positioning methods. For example, GetFirst(Column_Names.act_name, out rec)
                /// orders by act_name.
                /// </summary>
                public static string act_key { get { return "act_key";  } }
                public static string act_name { get { return "act_name";  } }
                public static string act_table_name { get { return "act_table_name";  } }
                public static string act_column_name { get { return "act_column_name";  } }
                public static string act_enabled { get { return "act_enabled";  } }
            }
    
            //Reset changes flags
            public void ResetChangesFlags()
            {
              // Called after every successful row load and after an insert, so the next Add sends
              // only the columns assigned after that point.
              act_key_changed = false;
              act_name_changed = false;
              act_table_name_changed = false;
              act_column_name_changed = false;
              act_enabled_changed = false;
            }
            //#########################################################################################
            //Basic CRUD Functions
            //#########################################################################################

    //#########################################################################################
    //Get Functions
    //#########################################################################################
            #region Get Functions
            //Get Record
            public bool GetRecord(SqlDataReader dr, out ClsAudit_actions audit_actions)
            {
              //Initialize
              audit_actions = new ClsAudit_actions();
              // Reads only the next row of a reader the caller already opened, and leaves that
              // reader open for the caller to close, as GetFirst and GetLast do. The row fills a
              // new object rather than this instance.
              try
              {
                //First row
                if (dr.Read())
                {
                  //Attributes
                  if (!Convert.IsDBNull(dr["act_key"]))
                  {
                    // Loading goes through the property setters. On the fresh object each non-null
                    // string differs from the empty snapshot and is stored, and the explicit
                    // oldData assignment that follows keeps the snapshot equal to the loaded
                    // value.
                    audit_actions.act_key = Convert.ToInt64(dr["act_key"].ToString());
                  }
                  else
                  {
                    audit_actions.act_key = 0;
                  }
                  audit_actions.oldData.act_key = audit_actions.act_key;
                  if (!Convert.IsDBNull(dr["act_name"]))
                  {
                    audit_actions.act_name = Convert.ToString(dr["act_name"].ToString());
                  }
                  else
                  {
                    // For a NULL string the setter sees null equal to the null snapshot and stores
                    // nothing, which leaves the field at its initial null.
                    audit_actions.act_name = null;
                  }
                  audit_actions.oldData.act_name = audit_actions.act_name;
                  if (!Convert.IsDBNull(dr["act_table_name"]))
                  {
                    audit_actions.act_table_name = Convert.ToString(dr["act_table_name"].ToString());
                  }
                  else
                  {
                    audit_actions.act_table_name = null;
                  }
                  audit_actions.oldData.act_table_name = audit_actions.act_table_name;
                  if (!Convert.IsDBNull(dr["act_column_name"]))
                  {
                    audit_actions.act_column_name = Convert.ToString(dr["act_column_name"].ToString());
                  }
                  else
                  {
                    audit_actions.act_column_name = null;
                  }
                  audit_actions.oldData.act_column_name = audit_actions.act_column_name;
                  if (!Convert.IsDBNull(dr["act_enabled"]))
                  {
                    // Convert.ToByte rejects anything outside 0 to 255 with OverflowException,
                    // which ends in the catch block.
                    audit_actions.act_enabled = Convert.ToByte(dr["act_enabled"].ToString());
                  }
                  else
                  {
                    // A NULL enabled value becomes 0.
                    audit_actions.act_enabled = 0;
                  }
                  audit_actions.oldData.act_enabled = audit_actions.act_enabled;

                  //Reset changes flags
                  audit_actions.ResetChangesFlags();
                }
                else
                {
                    //Record not found
                    audit_actions = null;
                }
              }
              catch (Exception exc)
              {
                if (debugMode) MessageBox.Show(exc.Message);
                if (debugExceptionsMode) throw exc;
                else
                {
                  // The out record is nulled, so a caller on the swallowed path sees null together
                  // with false.
                  audit_actions = null;
                  return false;
                }
              }
              // True with a null record means the reader had no further row.
              return true;
            }
            //Get Record
            public bool GetRecord(string condition, out ClsAudit_actions audit_actions)
            {
                //Get sql statement
                string sql = "SELECT * FROM [audit_actions]";
                // The condition is raw WHERE text. An empty string leaves a bare WHERE, and the
                // resulting failure is handled in the catch block.
                sql += " WHERE " + condition;

                //Initialize
                audit_actions = new ClsAudit_actions();

                //Connect
                try
                {
                    // This overload opens its own engine from connectionString for the single
                    // read, while GetRecords, GetAll and the positioning methods use the shared
                    // sqlEngine.
                    SqlEngine sqlEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;

                    // A false from ReadData becomes an exception so that it shares the debug
                    // handling below.
                    if (!sqlEngine.ReadData(sql, out dr)) throw new Exception("Error in Get function");
                    //First row
                    if (dr.Read())
                    {
                        //Attributes
                        if (!Convert.IsDBNull(dr["act_key"]))
                        {
                          audit_actions.act_key = Convert.ToInt64(dr["act_key"].ToString());
                        }
                        else
                        {
                          audit_actions.act_key = 0;
                        }
                        audit_actions.oldData.act_key = audit_actions.act_key;
                        if (!Convert.IsDBNull(dr["act_name"]))
                        {
                          audit_actions.act_name = Convert.ToString(dr["act_name"].ToString());
                        }
                        else
                        {
                          audit_actions.act_name = null;
                        }
                        audit_actions.oldData.act_name = audit_actions.act_name;
                        if (!Convert.IsDBNull(dr["act_table_name"]))
                        {
                          audit_actions.act_table_name = Convert.ToString(dr["act_table_name"].ToString());
                        }
                        else
                        {
                          audit_actions.act_table_name = null;
                        }
                        audit_actions.oldData.act_table_name = audit_actions.act_table_name;
                        if (!Convert.IsDBNull(dr["act_column_name"]))
                        {
                          audit_actions.act_column_name = Convert.ToString(dr["act_column_name"].ToString());
                        }
                        else
                        {
                          audit_actions.act_column_name = null;
                        }
                        audit_actions.oldData.act_column_name = audit_actions.act_column_name;
                        if (!Convert.IsDBNull(dr["act_enabled"]))
                        {
                          audit_actions.act_enabled = Convert.ToByte(dr["act_enabled"].ToString());
                        }
                        else
                        {
                          audit_actions.act_enabled = 0;
                        }
                        audit_actions.oldData.act_enabled = audit_actions.act_enabled;

                        //Reset changes flags
                        audit_actions.ResetChangesFlags();
                    }
                    else
                    {
                        //Record not found
                        audit_actions = null;
                    }
                    // Only the first matching row is read before the reader is closed; any further
                    // matches are ignored.
                    dr.Close();
                }
                catch (Exception exc)
                {
                    if (debugMode) MessageBox.Show(exc.Message);
                    if (debugExceptionsMode) throw exc;
                    else
                    {
                        audit_actions = null;
                        return false;
                    }
                }

                // As in the reader overload, true with a null record means no row matched.
                return true;
            }
    
            //Get Records
            public bool GetRecords(string condition, out ArrayList audit_actionsRecords)
            {
              //Initialize
              audit_actionsRecords = new ArrayList();
              //Get sql statement
              string sql = "SELECT * FROM [audit_actions]";
              // Every row matching this raw WHERE text becomes a separate object in the list.
              sql += " WHERE " + condition;
              //Connect
              try
              {
                SqlDataReader dr;
                ClsAudit_actions audit_actions;
    
                if (!sqlEngine.ReadData(sql, out dr)) throw new Exception("Error in Get function");
                // A fresh object per row keeps the entries independent. No match leaves the list
                // empty and still returns true.
                while(dr.Read())
                {
                  //Initialize
                  audit_actions = new ClsAudit_actions();
    
                  //Attributes
                  if (!Convert.IsDBNull(dr["act_key"]))
                  {
                    audit_actions.act_key = Convert.ToInt64(dr["act_key"].ToString());
                  }
                  else
                  {
                    audit_actions.act_key = 0;
                  }
                  audit_actions.oldData.act_key = audit_actions.act_key;
                  if (!Convert.IsDBNull(dr["act_name"]))
                  {
                    audit_actions.act_name = Convert.ToString(dr["act_name"].ToString());
                  }
                  else
                  {
                    audit_actions.act_name = null;
                  }
                  audit_actions.oldData.act_name = audit_actions.act_name;
                  if (!Convert.IsDBNull(dr["act_table_name"]))
                  {
                    audit_actions.act_table_name = Convert.ToString(dr["act_table_name"].ToString());
                  }
                  else
                  {
                    audit_actions.act_table_name = null;
                  }
                  audit_actions.oldData.act_table_name = audit_actions.act_table_name;
                  if (!Convert.IsDBNull(dr["act_column_name"]))
                  {
                    audit_actions.act_column_name = Convert.ToString(dr["act_column_name"].ToString());
                  }
                  else
                  {
                    audit_actions.act_column_name = null;
                  }
                  audit_actions.oldData.act_column_name = audit_actions.act_column_name;
                  if (!Convert.IsDBNull(dr["act_enabled"]))
                  {
                    audit_actions.act_enabled = Convert.ToByte(dr["act_enabled"].ToString());
                  }
                  else
                  {
                    audit_actions.act_enabled = 0;
                  }
                  audit_actions.oldData.act_enabled = audit_actions.act_enabled;
    
                  //Reset changes flags
                  audit_actions.ResetChangesFlags();
    
                  //Add to records
                  audit_actionsRecords.Add(audit_actions);
                }
                dr.Close();
              }
              catch (Exception exc)
              {
                    if (debugMode) MessageBox.Show(exc.Message);
                    if (debugExceptionsMode) throw exc;
                    else
                    {
                      // The list is not cleared, so rows converted before the failing one remain
                      // in it.
                      return false;
                    }
              }
    
              return true;
            }

            //Get All
            public bool GetAll(out ArrayList audit_actionsRecords)
            {
                //Initialize
                audit_actionsRecords = new ArrayList();
    
                //Get sql statement
                string sql = "SELECT * FROM [audit_actions]";
    
                //Connect
                try
                {
                    SqlDataReader dr;
                    ClsAudit_actions audit_actions;
    
                    // With no WHERE clause, the whole audit_actions table is loaded into the list
                    // at once.
                    if (!sqlEngine.ReadData(sql, out dr)) throw new Exception("Error in Get function");
                    // Rows arrive in server order, because the statement has no ORDER BY.
                    while(dr.Read())
                    {
                        //Initialize
                        audit_actions = new ClsAudit_actions();
    
                        //Attributes
                        if (!Convert.IsDBNull(dr["act_key"]))
                        {
                            audit_actions.act_key = Convert.ToInt64(dr["act_key"].ToString());
                        }
                        else
                        {
                            audit_actions.act_key = 0;
                        }
                        audit_actions.oldData.act_key = audit_actions.act_key;
                        if (!Convert.IsDBNull(dr["act_name"]))
                        {
                            audit_actions.act_name = Convert.ToString(dr["act_name"].ToString());
                        }
                        else
                        {
                            audit_actions.act_name = null;
                        }
                        audit_actions.oldData.act_name = audit_actions.act_name;
                        if (!Convert.IsDBNull(dr["act_table_name"]))
                        {
                            audit_actions.act_table_name = Convert.ToString(dr["act_table_name"].ToString());
                        }
                        else
                        {
                            audit_actions.act_table_name = null;
                        }
                        audit_actions.oldData.act_table_name = audit_actions.act_table_name;
                        if (!Convert.IsDBNull(dr["act_column_name"]))
                        {
                            audit_actions.act_column_name = Convert.ToString(dr["act_column_name"].ToString());
                        }
                        else
                        {
                            audit_actions.act_column_name = null;
                        }
                        audit_actions.oldData.act_column_name = audit_actions.act_column_name;
                        if (!Convert.IsDBNull(dr["act_enabled"]))
                        {
                            audit_actions.act_enabled = Convert.ToByte(dr["act_enabled"].ToString());
                        }
                        else
                        {
                            audit_actions.act_enabled = 0;
                        }
                        audit_actions.oldData.act_enabled = audit_actions.act_enabled;
    
                        //Reset changes flags
                        audit_actions.ResetChangesFlags();
    
                        //Add to records
                        audit_actionsRecords.Add(audit_actions);
                    }
                    dr.Close();
                }
                catch (Exception exc)
                {
                    if (debugMode) MessageBox.Show(exc.Message);
                    if (debugExceptionsMode) throw exc;
                    else
                    {
                        return false;
                    }
                }
    
                // An empty table yields true and an empty list.
                return true;
            }
            //#########################################################################################
            //Data positioning Functions
            //#########################################################################################

            //Get Next
            public bool GetNext(string colName, string cmpValue, out ClsAudit_actions nextRecord)
            {
                // Builds a condition that GetRecord places after WHERE, and GetRecord keeps the
                // first row. For colName act_name and cmpValue Delete, the text is
                // act_name>'Delete' ORDER BY act_name, which gives the smallest name after Delete.
                // Quotes are doubled, so O'Neil becomes 'O''Neil', and a null cmpValue compares
                // against an empty string.
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsAudit_actions nextRecord)
            {
                // sqlCondition is joined with AND after the comparison. Because AND binds tighter
                // than OR, a=1 OR b=2 is evaluated as (comparison AND a=1) OR b=2 unless the
                // caller parenthesises it.
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }
            //Get Previous
            public bool GetPrevious(string colName, string cmpValue, out ClsAudit_actions prevRecord)
            {
                // Uses < with a descending order, so the first row is the nearest value below
                // cmpValue. For example, act_key with 5 returns key 4 if it exists. The value is
                // always quoted, so numeric columns depend on the server converting '5' to the
                // column type.
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsAudit_actions prevRecord)
            {
                // The same AND precedence applies as in the conditioned GetNext.
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }
            //Get First
            public bool GetFirst(string colName, out ClsAudit_actions firstRecord)
            {
                //Initialize
                firstRecord = null;
                //Get record
                SqlDataReader dr;
                // There is no try/catch here. A failed ReadData gives false with a null record,
                // and a false from GetRecord becomes an exception that reaches the caller. With no
                // rows, the result is true and the record is null.
                if (!sqlEngine.ReadData("SELECT * FROM [audit_actions] ORDER BY " + colName, out dr)) return false;
                else if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
                // Closes the reader that the reader overload of GetRecord leaves open.
                dr.Close();
                return true;
            }
            public bool GetFirst(string colName, string sqlCondition, out ClsAudit_actions firstRecord)
            {
                //Initialize
                firstRecord = null;
                //Get record
                SqlDataReader dr;
                // Here sqlCondition becomes the WHERE clause itself, placed ahead of ORDER BY
                // colName.
                if (!sqlEngine.ReadData("SELECT * FROM [audit_actions] WHERE " + sqlCondition + " ORDER BY " + colName, out dr)) return false;
                else if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
            //Get Last
            public bool GetLast(string colName, out ClsAudit_actions lastRecord)
            {
                //Initialize
                lastRecord = null;
                //Get record
                SqlDataReader dr;
                // A descending order makes the first row the one with the largest value in
                // colName.
                if (!sqlEngine.ReadData("SELECT * FROM [audit_actions] ORDER BY " + colName + " DESC", out dr)) return false;
                else if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
            public bool GetLast(string colName, string sqlCondition, out ClsAudit_actions lastRecord)
            {
                //Initialize
                lastRecord = null;
                //Get record
                SqlDataReader dr;
                // Combines the WHERE filter with the descending order, so the result is the last
                // row within the filtered set.
                if (!sqlEngine.ReadData("SELECT * FROM [audit_actions] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr)) return false;
                else if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
    
            #endregion
    //#########################################################################################
    //Add Functions
    //#########################################################################################
            #region Add
            public bool Add()
            {
              // Add inserts the row immediately through the shared sqlEngine, and then reads back
              // the new key.
              string sql;
              string values = "";
              string colNames = "";
              ArrayList param = new ArrayList();
              //Get values
              {
                // Only flagged columns enter the INSERT, so unassigned columns get whatever the
                // table supplies. For example, with act_name and act_enabled flagged, the column
                // list is act_name,act_enabled, and the values are @act_name,@act_enabled.
                if (act_name_changed == true) 
                {
                  colNames += "act_name,";
                  values = values + @"@act_name,";
                  // Null text is sent as an empty string, so a flagged null value is stored as
                  // empty text rather than NULL.
                  param.Add(new SqlParameter("@act_name", act_name ?? ""));
                }
                if (act_table_name_changed == true) 
                {
                  colNames += "act_table_name,";
                  values = values + @"@act_table_name,";
                  param.Add(new SqlParameter("@act_table_name", act_table_name ?? ""));
                }
                if (act_column_name_changed == true) 
                {
                  colNames += "act_column_name,";
                  values = values + @"@act_column_name,";
                  param.Add(new SqlParameter("@act_column_name", act_column_name ?? ""));
                }
                if (act_enabled_changed == true)
                {
                  colNames += "act_enabled,";
                  values = values + @"@act_enabled,";
                  // The byte is bound explicitly as TinyInt to match the column type.
                  param.Add(new SqlParameter("@act_enabled", SqlDbType.TinyInt) { Value = act_enabled });
                }
                //Check if there is at least one attribute entered
                if (colNames == "") return true;
                //Connect
                try
                {
                  // This point is reached only when at least one column was flagged; with none,
                  // the method has already returned true without touching the database. Each list
                  // ends in a comma, which is removed here by dropping one character.
                  colNames = colNames.Substring(0, colNames.Length - 1);
                  values = values.Substring(0, values.Length - 1);
                  //add statement
                  sql = @"INSERT INTO [audit_actions] (" + colNames + @") VALUES (" + values + @")";
                  if (param.Count == 0)
                  {
                    if (!sqlEngine.NonQueryCommand(sql)) throw new Exception("Error in Add function, can not execute sql statement");
                  }
                  else if (!sqlEngine.NonQueryCommand(sql, param)) throw new Exception("Error in Add function, can not execute sql statement");

                  // update old data
                  oldData.act_key = act_key;
                  // The snapshot is brought in line with what was just inserted, before the flags
                  // are cleared.
                  oldData.act_name = act_name;
                  oldData.act_table_name = act_table_name;
                  oldData.act_column_name = act_column_name;
                  oldData.act_enabled = act_enabled;
                  // reset changed flags
                  ResetChangesFlags();
                  //Replicate to other databases
                  if (ClsFenmevik.replicationActive) if (replicationActive) 
                  {
                      // Replication runs only after the local insert succeeded, and it receives
                      // the same SQL text and parameter list.
                      if (param.Count == 0) Replicate(sql); else Replicate(sql, param);
                  }
                  //Get ID
                  if (!sqlEngine.GetTopRecordID("[audit_actions]", "act_key", ref df_act_key)) throw new Exception("Error in Add function, can't read id");
                }
                catch (Exception exc)
                {
                    // By the time the key is read back, the row is already inserted, the flags are
                    // reset and replication has been issued. A false return from a key-read
                    // failure therefore does not mean nothing was written.
                    if (debugMode) MessageBox.Show(exc.Message);
                    if (debugExceptionsMode) throw exc;
                    else return false;
                }
              }
              // True is also returned when nothing was flagged and no insert ran.
              return true;
            }
            /// <summary>
            /// Builds the same INSERT as Add but only queues it, so the caller can run it later,
            /// for example inside one transaction. No key is read back, so act_key keeps its old
            /// value. Because the flags are reset here, a second call finds nothing flagged and
            /// returns true without queuing the insert again.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
              string sql;
              string values = "";
              string colNames = "";
              ArrayList param = new ArrayList();
              //Get values
              {
                if (act_name_changed == true) 
                {
                  colNames += "act_name,";
                  values = values + @"@act_name,";
                  param.Add(new SqlParameter("@act_name", act_name ?? ""));
                }
                if (act_table_name_changed == true) 
                {
                  colNames += "act_table_name,";
                  values = values + @"@act_table_name,";
                  param.Add(new SqlParameter("@act_table_name", act_table_name ?? ""));
                }
                if (act_column_name_changed == true) 
                {
                  colNames += "act_column_name,";
                  values = values + @"@act_column_name,";
                  param.Add(new SqlParameter("@act_column_name", act_column_name ?? ""));
                }
                if (act_enabled_changed == true)
                {
                  colNames += "act_enabled,";
                  values = values + @"@act_enabled,";
                  param.Add(new SqlParameter("@act_enabled", SqlDbType.TinyInt) { Value = act_enabled });
                }
                //Check if there is at least one attribute entered
                if (colNames == "") return true;
                //Connect
                try
                {
                  colNames = colNames.Substring(0, colNames.Length - 1);
                  values = values.Substring(0, values.Length - 1);
                  //add statement
                  sql = @"INSERT INTO [audit_actions] (" + colNames + @") VALUES (" + values + @")";
                  // The SQL text and its parameter list are appended at the same position in the
                  // two caller lists, so entry i of transactions pairs with entry i of parameters.
                  transactions.Add(sql);
                  // The whole ArrayList of SqlParameter objects is added as one element, not its
                  // individual parameters.
                  parameters.Add(param);

                  // update old data
                  oldData.act_key = act_key;
                  oldData.act_name = act_name;
                  oldData.act_table_name = act_table_name;
                  oldData.act_column_name = act_column_name;
                  oldData.act_enabled = act_enabled;
                  // reset changed flags
                  ResetChangesFlags();
                  //Replicate to other databases
                  if (ClsFenmevik.replicationActive) if (replicationActive) 
                  {
                    // Replication commands are appended after the insert in the same two lists, so
                    // they run in that order when the caller executes them.
                    if (param.Count == 0) ReplicateSqlCommands(sql, ref transactions, ref parameters); 
                    else ReplicateSqlCommands(sql, param, ref transactions, ref parameters);
                  }
                }
                catch (Exception exc)
                {
                    if (debugMode) MessageBox.Show(exc.Message);
                    // As in Add, debugExceptionsMode decides between a rethrow and a false return.
                    if (debugExceptionsMode) throw exc;
                    else return false;
                }
              }
              // True means the insert was queued, or that nothing was flagged; no database call is
              // made here.
              return true;
            }
            #endregion
        }
    }
