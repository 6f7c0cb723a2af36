/*
 * Loads rows of the branch table into ClsBranch objects and tracks which of their fields have been
 * assigned since the last load. Every read builds a SELECT on [branch] and runs it through an
 * SqlEngine. The key and condition forms of GetRecord build a fresh engine from connectionString,
 * while GetRecords, GetAll, GetFirst and GetLast use the shared ClsValdaren_db1.sqlEngine. Each
 * column is mapped the same way: a DBNull becomes 0 or null, any other value is converted from its
 * string form and written through the property setter, then mirrored into oldData.
 * ResetChangesFlags runs after each row, so a freshly loaded object reports no pending changes.
 * GetNext, GetPrevious, GetFirst and GetLast reuse GetRecord by adding comparisons and ORDER BY
 * clauses so that the first row returned is the wanted neighbour or end.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Windows.Forms;

using GenericDBEngine;

using System;

namespace AlnoVex
{
    //////////////////////////////////////////////////////////////////////
    // TABLE: branch
    //////////////////////////////////////////////////////////////////////
    
    public static partial class ClsValdaren_db1 {
    


        public partial class ClsBranch {
        
            // Database fields
            public string br_address { get {return df_br_address; } 
                // The setter compares against oldData rather than the backing field and, on a
                // difference, updates both. So oldData follows the last assigned value, and
                // assigning a value equal to oldData neither writes df_br_address nor raises the
                // flag. Once raised, br_address_changed stays set until ResetChangesFlags.
                set { if (oldData.br_address != value) {  df_br_address = value; oldData.br_address = value; br_address_changed = true;} } 
            }


            public Nullable<long> br_phone1 { get { return df_br_phone1; } 
                // Same guarded pattern. For Nullable<long>, != treats two nulls as equal and null
                // versus a number as different, so clearing a stored phone to null does raise
                // br_phone1_changed.
                set {if (oldData.br_phone1 != value) { df_br_phone1 = value; oldData.br_phone1 = value; br_phone1_changed = true;} } 
            }


            public Nullable<long> br_phone2 { get { return df_br_phone2; } 
                set {if (oldData.br_phone2 != value) { df_br_phone2 = value; oldData.br_phone2 = value; br_phone2_changed = true;} } 
            }


            public Nullable<long> br_manager { get { return df_br_manager; } 
                set {if (oldData.br_manager != value) { df_br_manager = value; oldData.br_manager = value; br_manager_changed = true;} } 
            }


            /// <summary>
            /// Nullable&lt;int&gt;, unlike the three long fields above, with the same
            /// compare-then-flag setter.
            /// </summary>
            public Nullable<int> br_Computer { get { return df_br_Computer; } 
                set {if (oldData.br_Computer != value) { df_br_Computer = value; oldData.br_Computer = value; br_Computer_changed = true;} } 
            }


            /// <summary>
            /// Unlike the other setters shown, this one has no comparison: every assignment, even
            /// of the current value, writes both copies and raises br_Seed_changed.
            /// </summary>
            public int br_Seed { get { return df_br_Seed; } set { df_br_Seed = value; oldData.br_Seed = value; br_Seed_changed = true; } }

            

            /// <summary>
            /// Clears all ten change flags. Each loader calls it after filling an object, because
            /// the setters it went through have raised flags for every value that differed from
            /// oldData.
            /// </summary>
            public void ResetChangesFlags() {
                br_id_changed = false;
                br_name_changed = false;
                br_reposit_changed = false;
                br_active_changed = false;
                br_address_changed = false;
                br_phone1_changed = false;
                br_phone2_changed = false;
                br_manager_changed = false;
                br_Computer_changed = false;
                br_Seed_changed = false;
            }
            

            /// <summary>
            /// Reads at most one row from a reader the caller opened and still owns; the reader is
            /// not closed here, which is why GetFirst and GetLast close it after the call. An empty
            /// reader is not a failure: branch comes back null with true. A conversion error, such
            /// as a br_reposit of 300 overflowing Convert.ToByte, is caught and yields null with
            /// false.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsBranch branch)
            {
                branch = new ClsBranch();

                try
                {
                    // Only the next row is consumed; if the query ordered its rows, this is the
                    // first one in that order.
                    if (dr.Read())
                    {
						// Each column follows one pattern. DBNull maps to 0 for the non-nullable
						// fields and to null for the nullable ones; any other value is turned into
						// text and parsed, so text that does not parse as the target type (for
						// example "12.5" for Convert.ToInt64) throws into the catch below.
						if (!Convert.IsDBNull(dr["br_id"])) {
							branch.br_id = Convert.ToInt64(dr["br_id"].ToString());
						} else {
							branch.br_id = 0;
						}
						branch.oldData.br_id = branch.br_id;
						if (!Convert.IsDBNull(dr["br_name"])) {
							branch.br_name = Convert.ToString(dr["br_name"].ToString());
						} else {
							branch.br_name = null;
						}
						branch.oldData.br_name = branch.br_name;
						if (!Convert.IsDBNull(dr["br_reposit"])) {
							branch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
						} else {
							branch.br_reposit = 0;
						}
						branch.oldData.br_reposit = branch.br_reposit;
						if (!Convert.IsDBNull(dr["br_active"])) {
							branch.br_active = Convert.ToByte(dr["br_active"].ToString());
						} else {
							branch.br_active = 0;
						}
						branch.oldData.br_active = branch.br_active;
						// Strings pass through ToString unchanged; a DBNull address stays null
						// rather than becoming empty text.
						if (!Convert.IsDBNull(dr["br_address"])) {
							branch.br_address = Convert.ToString(dr["br_address"].ToString());
						} else {
							branch.br_address = null;
						}
						branch.oldData.br_address = branch.br_address;
						if (!Convert.IsDBNull(dr["br_phone1"])) {
							branch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
						} else {
							branch.br_phone1 = null;
						}
						branch.oldData.br_phone1 = branch.br_phone1;
						if (!Convert.IsDBNull(dr["br_phone2"])) {
							branch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
						} else {
							branch.br_phone2 = null;
						}
						branch.oldData.br_phone2 = branch.br_phone2;
						if (!Convert.IsDBNull(dr["br_manager"])) {
							branch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
						} else {
							branch.br_manager = null;
						}
						branch.oldData.br_manager = branch.br_manager;
						// Parsed with Convert.ToInt32, so a value outside the int range throws
						// OverflowException into the catch.
						if (!Convert.IsDBNull(dr["br_Computer"])) {
							branch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
						} else {
							branch.br_Computer = null;
						}
						branch.oldData.br_Computer = branch.br_Computer;
						// br_Seed has no null form: a DBNull becomes 0, which cannot be told apart
						// from a stored 0 afterwards.
						if (!Convert.IsDBNull(dr["br_Seed"])) {
							branch.br_Seed = Convert.ToInt32(dr["br_Seed"].ToString());
						} else {
							branch.br_Seed = 0;
						}
						branch.oldData.br_Seed = branch.br_Seed;
                        // Cleared last, after every setter has run, so the returned object reports
                        // no changed fields.
                        branch.ResetChangesFlags();
                    }
                    else
                    {
                        // No row: the out value becomes null, yet the method still returns true,
                        // so callers must test both the return value and the record.
                        branch = null;
                    }
                
                    return true;
                }
                catch (Exception ex)
                {
                    // debugMode shows the message and debugExceptionsMode rethrows; only when the
                    // rethrow does not happen is the null-and-false return reached.
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;

                    branch = null;
                    return false;
                }
           }

            /// <summary>
            /// Runs SELECT * FROM [branch] WHERE plus the caller's condition, inserted verbatim,
            /// and keeps only the first row. GetNext and GetPrevious call this with conditions that
            /// end in ORDER BY, so that first row is the nearest neighbour.
            /// </summary>
            public bool GetRecord(string condition, out ClsBranch branch)
            {
                string sql_cmd;
                sql_cmd = "SELECT * FROM [branch]";
                


                sql_cmd = sql_cmd + " WHERE " + condition;

                branch = new ClsBranch();
                try
                {
                    // A new engine is built from connectionString for each call, instead of the
                    // shared ClsValdaren_db1.sqlEngine used by GetRecords, GetAll and the
                    // first/last methods.
                    SqlEngine sql_engine = new SqlEngine(ClsValdaren_db1.connectionString);

                    SqlDataReader dr;

                    // A false from ReadData is turned into an exception so it goes through the
                    // same catch and ends in a false return.
                    if (!sql_engine.ReadData(sql_cmd, out dr)) throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
						// The column mapping is identical to the reader overload above; a change
						// to one column's handling has to be repeated in all six loaders of this
						// file.
						if (!Convert.IsDBNull(dr["br_id"])) {
							branch.br_id = Convert.ToInt64(dr["br_id"].ToString());
						} else {
							branch.br_id = 0;
						}
						branch.oldData.br_id = branch.br_id;
						if (!Convert.IsDBNull(dr["br_name"])) {
							branch.br_name = Convert.ToString(dr["br_name"].ToString());
						} else {
							branch.br_name = null;
						}
						branch.oldData.br_name = branch.br_name;
						if (!Convert.IsDBNull(dr["br_reposit"])) {
							branch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
						} else {
							branch.br_reposit = 0;
						}
						branch.oldData.br_reposit = branch.br_reposit;
						if (!Convert.IsDBNull(dr["br_active"])) {
							branch.br_active = Convert.ToByte(dr["br_active"].ToString());
						} else {
							branch.br_active = 0;
						}
						branch.oldData.br_active = branch.br_active;
						if (!Convert.IsDBNull(dr["br_address"])) {
							branch.br_address = Convert.ToString(dr["br_address"].ToString());
						} else {
							branch.br_address = null;
						}
						branch.oldData.br_address = branch.br_address;
						if (!Convert.IsDBNull(dr["br_phone1"])) {
							branch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
						} else {
							branch.br_phone1 = null;
						}
						branch.oldData.br_phone1 = branch.br_phone1;
						if (!Convert.IsDBNull(dr["br_phone2"])) {
							branch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
						} else {
							branch.br_phone2 = null;
						}
						branch.oldData.br_phone2 = branch.br_phone2;
						if (!Convert.IsDBNull(dr["br_manager"])) {
							branch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
						} else {
							branch.br_manager = null;
						}
						branch.oldData.br_manager = branch.br_manager;
						if (!Convert.IsDBNull(dr["br_Computer"])) {
							branch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
						} else {
							branch.br_Computer = null;
						}
						branch.oldData.br_Computer = branch.br_Computer;
						if (!Convert.IsDBNull(dr["br_Seed"])) {
							branch.br_Seed = Convert.ToInt32(dr["br_Seed"].ToString());
						} else {
							branch.br_Seed = 0;
						}
						branch.oldData.br_Seed = branch.br_Seed;
                        branch.ResetChangesFlags();
                    }
                    else
                    {
                        // Not-found keeps the true return, matching the reader overload.
                        branch = null;
                    }

    
                    // Reached on both the found and not-found paths before returning true.
                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;

                    branch = null;
                    return false;
                }
            }

            /// <summary>
            /// Reloads this object in place from the row whose br_id equals df_br_id. Unlike the
            /// out-parameter forms, a missing row counts as failure and gives false. If a
            /// conversion fails partway, the fields assigned before the failing column keep their
            /// new values.
            /// </summary>
            public bool GetRecord()
            {
                try
                {
                    // The key condition is built by appending each key term followed by " AND "
                    // and then cutting the last five characters. With df_br_id = 42, " WHERE
                    // br_id='42' AND " becomes " WHERE br_id='42'".
                    string condition_str = " WHERE ";

                    condition_str = condition_str + "br_id='" + df_br_id.ToString() + "' AND ";
                    condition_str = condition_str.Substring(0,condition_str.Length - 5);

                    string sql_cmd;
                    sql_cmd = "SELECT * FROM [branch]";
                    
                    sql_cmd = sql_cmd + condition_str;

                    try
                    {
                        SqlEngine sql_engine = new SqlEngine(ClsValdaren_db1.connectionString);
                        
                        SqlDataReader dr;
                        if (!sql_engine.ReadData(sql_cmd, out dr)) throw new Exception("Error in Get function");

                        if (dr.Read())
                        {
							if (!Convert.IsDBNull(dr["br_id"])) {
								// Assigns through this object's own setters, so each value that
								// differs from oldData raises a change flag until
								// ResetChangesFlags below clears them all.
								br_id = Convert.ToInt64(dr["br_id"].ToString());
							} else {
								br_id = 0;
							}
							oldData.br_id = br_id;
							if (!Convert.IsDBNull(dr["br_name"])) {
								br_name = Convert.ToString(dr["br_name"].ToString());
							} else {
								br_name = null;
							}
							oldData.br_name = br_name;
							if (!Convert.IsDBNull(dr["br_reposit"])) {
								br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
							} else {
								br_reposit = 0;
							}
							oldData.br_reposit = br_reposit;
							if (!Convert.IsDBNull(dr["br_active"])) {
								br_active = Convert.ToByte(dr["br_active"].ToString());
							} else {
								br_active = 0;
							}
							oldData.br_active = br_active;
							if (!Convert.IsDBNull(dr["br_address"])) {
								br_address = Convert.ToString(dr["br_address"].ToString());
							} else {
								br_address = null;
							}
							oldData.br_address = br_address;
							if (!Convert.IsDBNull(dr["br_phone1"])) {
								br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
							} else {
								br_phone1 = null;
							}
							oldData.br_phone1 = br_phone1;
							if (!Convert.IsDBNull(dr["br_phone2"])) {
								br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
							} else {
								br_phone2 = null;
							}
							oldData.br_phone2 = br_phone2;
							if (!Convert.IsDBNull(dr["br_manager"])) {
								br_manager = Convert.ToInt64(dr["br_manager"].ToString());
							} else {
								br_manager = null;
							}
							oldData.br_manager = br_manager;
							if (!Convert.IsDBNull(dr["br_Computer"])) {
								br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
							} else {
								br_Computer = null;
							}
							oldData.br_Computer = br_Computer;
							if (!Convert.IsDBNull(dr["br_Seed"])) {
								br_Seed = Convert.ToInt32(dr["br_Seed"].ToString());
							} else {
								br_Seed = 0;
							}
							oldData.br_Seed = br_Seed;
                            ResetChangesFlags();
						} 
                        else 
                        {
                            // The reader is closed before throwing because the throw skips the
                            // Close further down. The inner handler catches this exception, and
                            // the method returns false.
                            dr.Close();
                            throw new Exception("Record not found");
                        }

                        dr.Close();

                        return true;
                    }
                    catch (Exception ex)
                    {
                        // This inner handler swallows the error unless debugExceptionsMode is set.
                        // A rethrow from here lands in the outer handler, which shows the message
                        // box again under debugMode and rethrows once more.
                        if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                    }


                // Reached only after the inner handler has swallowed an error.
                return false; 
 
                }
                catch (Exception ex)
                {
                    // Catches anything raised while building the query, as well as rethrows from
                    // the inner handler.
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;

                    return false;
                }
            }

            /// <summary>
            /// Queries by this object's df_br_id like GetRecord(), but fills a new ClsBranch built
            /// from that id without assigning to this object's fields. A missing row gives null
            /// with true; any error gives null with false once the catch falls through to the end.
            /// </summary>
            public bool GetRecord(out ClsBranch branch)
            {
                string condition_str = " WHERE ";

                // Same trimming as in GetRecord(): the trailing " AND " is cut, leaving a single
                // br_id equality.
                condition_str = condition_str + "br_id='" + df_br_id.ToString() + "' AND ";
                condition_str = condition_str.Substring(0,condition_str.Length - 5);

                branch = new ClsBranch(df_br_id);

                string sql_cmd;
                sql_cmd = "SELECT * FROM [branch]";
                
                sql_cmd = sql_cmd + condition_str;

                try
                {
                    SqlEngine sql_engine = new SqlEngine(ClsValdaren_db1.connectionString);
                    
                    SqlDataReader dr;
                    if (!sql_engine.ReadData(sql_cmd, out dr)) throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
						if (!Convert.IsDBNull(dr["br_id"])) {
							branch.br_id = Convert.ToInt64(dr["br_id"].ToString());
						} else {
							branch.br_id = 0;
						}
						branch.oldData.br_id = branch.br_id;
						if (!Convert.IsDBNull(dr["br_name"])) {
							branch.br_name = Convert.ToString(dr["br_name"].ToString());
						} else {
							branch.br_name = null;
						}
						branch.oldData.br_name = branch.br_name;
						if (!Convert.IsDBNull(dr["br_reposit"])) {
							branch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
						} else {
							branch.br_reposit = 0;
						}
						branch.oldData.br_reposit = branch.br_reposit;
						if (!Convert.IsDBNull(dr["br_active"])) {
							branch.br_active = Convert.ToByte(dr["br_active"].ToString());
						} else {
							branch.br_active = 0;
						}
						branch.oldData.br_active = branch.br_active;
						if (!Convert.IsDBNull(dr["br_address"])) {
							branch.br_address = Convert.ToString(dr["br_address"].ToString());
						} else {
							branch.br_address = null;
						}
						branch.oldData.br_address = branch.br_address;
						if (!Convert.IsDBNull(dr["br_phone1"])) {
							branch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
						} else {
							branch.br_phone1 = null;
						}
						branch.oldData.br_phone1 = branch.br_phone1;
						if (!Convert.IsDBNull(dr["br_phone2"])) {
							branch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
						} else {
							branch.br_phone2 = null;
						}
						branch.oldData.br_phone2 = branch.br_phone2;
						if (!Convert.IsDBNull(dr["br_manager"])) {
							branch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
						} else {
							branch.br_manager = null;
						}
						branch.oldData.br_manager = branch.br_manager;
						if (!Convert.IsDBNull(dr["br_Computer"])) {
							branch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
						} else {
							branch.br_Computer = null;
						}
						branch.oldData.br_Computer = branch.br_Computer;
						if (!Convert.IsDBNull(dr["br_Seed"])) {
							branch.br_Seed = Convert.ToInt32(dr["br_Seed"].ToString());
						} else {
							branch.br_Seed = 0;
						}
						branch.oldData.br_Seed = branch.br_Seed;
                        branch.ResetChangesFlags();
					} 
                    else 
                    {
                        branch = null;
                    }

                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }


                // Reached only from the catch when debugExceptionsMode is off; it discards the
                // partly filled record.
                branch = null;
                return false; 
            }
            
            // GetRecords with specified condition
            public bool GetRecords(string condition, out ArrayList branchRecords)
            {
                // The list is created before the query, so on failure the caller still gets a
                // non-null list that keeps any rows added before the error. An empty result is an
                // empty list with true.
                branchRecords = new ArrayList();

                ClsBranch branch;
                string sql_cmd;
                sql_cmd = "SELECT * FROM [branch]";
                

                
                sql_cmd = sql_cmd + " WHERE " + condition;

                try
                {
                    SqlDataReader dr;
                    // Uses the shared ClsValdaren_db1.sqlEngine, not a per-call engine; the
                    // condition is appended verbatim after WHERE.
                    if (!ClsValdaren_db1.sqlEngine.ReadData(sql_cmd, out dr)) throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        // A new object for each row, so list entries are independent; ArrayList
                        // stores them as object, so readers must cast back to ClsBranch.
                        branch = new ClsBranch();
						if (!Convert.IsDBNull(dr["br_id"])) {
							branch.br_id = Convert.ToInt64(dr["br_id"].ToString());
						} else {
							branch.br_id = 0;
						}
						branch.oldData.br_id = branch.br_id;
						if (!Convert.IsDBNull(dr["br_name"])) {
							branch.br_name = Convert.ToString(dr["br_name"].ToString());
						} else {
							branch.br_name = null;
						}
						branch.oldData.br_name = branch.br_name;
						if (!Convert.IsDBNull(dr["br_reposit"])) {
							branch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
						} else {
							branch.br_reposit = 0;
						}
						branch.oldData.br_reposit = branch.br_reposit;
						if (!Convert.IsDBNull(dr["br_active"])) {
							branch.br_active = Convert.ToByte(dr["br_active"].ToString());
						} else {
							branch.br_active = 0;
						}
						branch.oldData.br_active = branch.br_active;
						if (!Convert.IsDBNull(dr["br_address"])) {
							branch.br_address = Convert.ToString(dr["br_address"].ToString());
						} else {
							branch.br_address = null;
						}
						branch.oldData.br_address = branch.br_address;
						if (!Convert.IsDBNull(dr["br_phone1"])) {
							branch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
						} else {
							branch.br_phone1 = null;
						}
						branch.oldData.br_phone1 = branch.br_phone1;
						if (!Convert.IsDBNull(dr["br_phone2"])) {
							branch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
						} else {
							branch.br_phone2 = null;
						}
						branch.oldData.br_phone2 = branch.br_phone2;
						if (!Convert.IsDBNull(dr["br_manager"])) {
							branch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
						} else {
							branch.br_manager = null;
						}
						branch.oldData.br_manager = branch.br_manager;
						if (!Convert.IsDBNull(dr["br_Computer"])) {
							branch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
						} else {
							branch.br_Computer = null;
						}
						branch.oldData.br_Computer = branch.br_Computer;
						if (!Convert.IsDBNull(dr["br_Seed"])) {
							branch.br_Seed = Convert.ToInt32(dr["br_Seed"].ToString());
						} else {
							branch.br_Seed = 0;
						}
						branch.oldData.br_Seed = branch.br_Seed;
                        branch.ResetChangesFlags();
						// Added only after ResetChangesFlags, so every stored record starts with
						// clear change flags.
						branchRecords.Add(branch);
                    }

                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }

                return false;
            }

            /// <summary>
            /// Same as GetRecords without a WHERE clause. With no ORDER BY, rows arrive in whatever
            /// order the server returns them.
            /// </summary>
            public bool GetAll(out ArrayList branchRecords)
            {
                branchRecords = new ArrayList();

                ClsBranch branch;
                string sql_cmd;
                sql_cmd = "SELECT * FROM [branch]";
                
                try
                {
                    SqlDataReader dr;
                    if (!ClsValdaren_db1.sqlEngine.ReadData(sql_cmd, out dr)) throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        branch = new ClsBranch();
						if (!Convert.IsDBNull(dr["br_id"])) {
							branch.br_id = Convert.ToInt64(dr["br_id"].ToString());
						} else {
							branch.br_id = 0;
						}
						branch.oldData.br_id = branch.br_id;
						if (!Convert.IsDBNull(dr["br_name"])) {
							branch.br_name = Convert.ToString(dr["br_name"].ToString());
						} else {
							branch.br_name = null;
						}
						branch.oldData.br_name = branch.br_name;
						if (!Convert.IsDBNull(dr["br_reposit"])) {
							branch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
						} else {
							branch.br_reposit = 0;
						}
						branch.oldData.br_reposit = branch.br_reposit;
						if (!Convert.IsDBNull(dr["br_active"])) {
							branch.br_active = Convert.ToByte(dr["br_active"].ToString());
						} else {
							branch.br_active = 0;
						}
						branch.oldData.br_active = branch.br_active;
						if (!Convert.IsDBNull(dr["br_address"])) {
							branch.br_address = Convert.ToString(dr["br_address"].ToString());
						} else {
							branch.br_address = null;
						}
						branch.oldData.br_address = branch.br_address;
						if (!Convert.IsDBNull(dr["br_phone1"])) {
							branch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
						} else {
							branch.br_phone1 = null;
						}
						branch.oldData.br_phone1 = branch.br_phone1;
						if (!Convert.IsDBNull(dr["br_phone2"])) {
							branch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
						} else {
							branch.br_phone2 = null;
						}
						branch.oldData.br_phone2 = branch.br_phone2;
						if (!Convert.IsDBNull(dr["br_manager"])) {
							branch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
						} else {
							branch.br_manager = null;
						}
						branch.oldData.br_manager = branch.br_manager;
						if (!Convert.IsDBNull(dr["br_Computer"])) {
							branch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
						} else {
							branch.br_Computer = null;
						}
						branch.oldData.br_Computer = branch.br_Computer;
						if (!Convert.IsDBNull(dr["br_Seed"])) {
							branch.br_Seed = Convert.ToInt32(dr["br_Seed"].ToString());
						} else {
							branch.br_Seed = 0;
						}
						branch.oldData.br_Seed = branch.br_Seed;
                        branch.ResetChangesFlags();
						branchRecords.Add(branch);
                    }

                    dr.Close();

                    if (branchRecords.Count == 0) branch = null;
                    
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }

                return false;
            }

            /// <summary>
            /// Doubles each single quote so the value stays inside the quoted literal: a'b becomes
            /// a''b. Null passes through, and concatenating null adds no text, so a null cmpValue
            /// compares against ''.
            /// </summary>
            private static string EscapeSqlValue(string value)
            {
                return value == null ? null : value.Replace("'", "''");
            }

            /// <summary>
            /// Builds colName&gt;'value' ORDER BY colName and lets GetRecord take the first row,
            /// which is the smallest value above cmpValue. With colName br_name and cmpValue "B",
            /// the query is SELECT * FROM [branch] WHERE br_name&gt;'B' ORDER BY br_name. Only
            /// cmpValue is escaped; colName goes in as written.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsBranch nextRecord)
            {
                return GetRecord(colName + ">'" + EscapeSqlValue(cmpValue) + "' ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// sqlCondition follows AND without parentheses, and AND binds tighter than OR. A
            /// condition such as x OR y therefore reads as (colName&gt;'v' AND x) OR y, so such
            /// conditions need their own parentheses.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsBranch nextRecord)
            {
                return GetRecord(colName + ">'" + EscapeSqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Mirror of GetNext: the &lt; comparison with DESC order puts the largest value below
            /// cmpValue first, so that row is returned.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsBranch prevRecord)
            {
                return GetRecord(colName + "<'" + EscapeSqlValue(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Same parenthesis rule for sqlCondition as the matching GetNext overload.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsBranch prevRecord)
            {
                return GetRecord(colName + "<'" + EscapeSqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }
            
            /// <summary>
            /// Orders the whole table by colName and hands the open reader to
            /// GetRecord(SqlDataReader, ...), which takes the first row; an empty table gives null
            /// with true. A ReadData failure returns false directly. A row that fails to convert
            /// makes GetRecord return false, and this method then throws, since nothing here
            /// catches it.
            /// </summary>
            public bool GetFirst(string colName, out ClsBranch firstRecord)
            {
                firstRecord = null;

                SqlDataReader dr;
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [branch] ORDER BY " + colName, out dr)) return false;

                if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
                
                // GetRecord leaves the reader open, so it is closed here.
                dr.Close();

                return true;
            }

            /// <summary>
            /// sqlCondition sits verbatim between WHERE and ORDER BY, so it must not carry its own
            /// ORDER BY.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsBranch firstRecord)
            {
                firstRecord = null;

                SqlDataReader dr;
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [branch] WHERE " + sqlCondition + " ORDER BY " + colName, out dr)) return false;

                if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
                
                dr.Close();

                return true;
            }

            /// <summary>
            /// DESC order makes the first row read the one with the largest colName value, so
            /// taking the first row yields the last record.
            /// </summary>
            public bool GetLast(string colName, out ClsBranch lastRecord)
            {
                lastRecord = null;

                SqlDataReader dr;
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [branch] ORDER BY " + colName + " DESC", out dr)) return false;

                if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
                
                dr.Close();

                return true;
            }

            /// <summary>
            /// Same as GetLast, with sqlCondition placed verbatim after WHERE.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsBranch lastRecord)
            {
                lastRecord = null;

                SqlDataReader dr;
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [branch] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr)) return false;

                // Error handling matches GetFirst: a conversion failure escapes as an exception
                // rather than a false return.
                if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
                
                dr.Close();

                return true;
            }
        }
    }
}
