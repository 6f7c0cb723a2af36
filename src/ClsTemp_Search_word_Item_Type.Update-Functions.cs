/*
 * Reads and writes rows of the temp_Search_word_Item_Type table as ClsTemp_Search_word_Item_Type
 * objects. The static Functions methods append a caller-supplied condition to a SELECT and copy
 * each row's two long columns into a new object. They mirror those values into its oldData
 * snapshot and clear the change flags, so a freshly loaded object counts as unchanged. Update and
 * UpdateSqlCommands build an UPDATE whose SET lists only the flagged columns and whose WHERE uses
 * the df_ key fields. Update runs it through the shared ClsFenmevik.sqlEngine, while
 * UpdateSqlCommands appends it to caller lists. Both then refresh oldData, clear the flags and
 * replicate when both replication switches are on.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    public partial class ClsTemp_Search_word_Item_Type
    {
        /// <summary>
        /// Snapshot of the two key values; each loader and each successful update path in this file
        /// copies the current values into it.
        /// </summary>
        [Serializable]
        private class OldData
        {
            public long tsi_sw_id = 0;
            public long tsi_type_id = 0;
        }

        //------------------ Replication control variables ---------------------
        public static bool replicationActive = true;
        //----------------------------------------------------------------------

        public static class Column_Names
        {
            /// <summary>
            /// Return the same column names that the SQL text in this file uses.
            /// </summary>
            public static string tsi_sw_id
            {
                get { return "tsi_sw_id"; }
            }
            public static string tsi_type_id
            {
                get { return "tsi_type_id"; }
            }
        }

        /// <summary>
        /// Each loader returns false only when an exception is caught and not rethrown, and true
        /// otherwise, even when nothing matched.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Takes the first row matching condition, which is placed after WHERE as raw SQL text.
            /// It opens its own SqlEngine from ClsFenmevik.connectionString rather than using the
            /// shared engine. No matching row gives true with a null out value; a caught exception
            /// gives false and null.
            /// </summary>
            static public bool GetRecord(string condition,
                                                        out ClsTemp_Search_word_Item_Type temp_Search_word_Item_Type)
            {
                temp_Search_word_Item_Type = new ClsTemp_Search_word_Item_Type();
                string statement = "SELECT * FROM [temp_Search_word_Item_Type]";
                statement += " WHERE " + condition;

                try
                {
                    SqlEngine engine = new SqlEngine(ClsFenmevik.connectionString);
                    SqlDataReader dr;
                    if (!engine.ReadData(statement, out dr))
                        throw (new Exception("Error in Get function"));

                    // Only the first row is read; any further matches are ignored.
                    if (dr.Read())
                    {

                        // A NULL column becomes 0; otherwise the value goes through its string
                        // form, e.g. a stored 42 becomes "42" and then 42L.
                        if (!Convert.IsDBNull(dr["tsi_sw_id"]))
                            temp_Search_word_Item_Type.tsi_sw_id = Convert.ToInt64(dr["tsi_sw_id"].ToString());
                        else temp_Search_word_Item_Type.tsi_sw_id = 0;
                        // Mirroring into oldData and then clearing the flags below marks the
                        // loaded object as unchanged, so an immediate Update writes nothing.
                        temp_Search_word_Item_Type.oldData.tsi_sw_id = temp_Search_word_Item_Type.tsi_sw_id;

                        if (!Convert.IsDBNull(dr["tsi_type_id"]))
                            temp_Search_word_Item_Type.tsi_type_id = Convert.ToInt64(dr["tsi_type_id"].ToString());
                        else temp_Search_word_Item_Type.tsi_type_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_type_id = temp_Search_word_Item_Type.tsi_type_id;

                        temp_Search_word_Item_Type.ResetChangesFlags();
                    }
                    else
                        temp_Search_word_Item_Type = null;

                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // In debugMode the message is shown; in debugExceptionsMode it is rethrown,
                    // otherwise control falls through to return false.
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                }
                temp_Search_word_Item_Type = null;
                return false;
            }


            /// <summary>
            /// Collects every matching row into the list through the shared ClsFenmevik.sqlEngine.
            /// No match gives an empty list and true. On a caught exception the list keeps any
            /// objects added before the failure, and the result is false.
            /// </summary>
            static public bool GetRecords(string condition,
                                                        out ArrayList temp_Search_word_Item_TypeRecords)
            {
                temp_Search_word_Item_TypeRecords = new ArrayList();
                string statement = "SELECT * FROM [temp_Search_word_Item_Type]";
                statement += " WHERE " + condition;

                try
                {
                    SqlDataReader dr;
                    if (!ClsFenmevik.sqlEngine.ReadData(statement, out dr))
                        throw (new Exception("Error in Get function"));

                    while (dr.Read())
                    {
                        ClsTemp_Search_word_Item_Type temp_Search_word_Item_Type = new ClsTemp_Search_word_Item_Type();

                        if (!Convert.IsDBNull(dr["tsi_sw_id"]))
                            temp_Search_word_Item_Type.tsi_sw_id = Convert.ToInt64(dr["tsi_sw_id"].ToString());
                        else temp_Search_word_Item_Type.tsi_sw_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_sw_id = temp_Search_word_Item_Type.tsi_sw_id;

                        if (!Convert.IsDBNull(dr["tsi_type_id"]))
                            temp_Search_word_Item_Type.tsi_type_id = Convert.ToInt64(dr["tsi_type_id"].ToString());
                        else temp_Search_word_Item_Type.tsi_type_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_type_id = temp_Search_word_Item_Type.tsi_type_id;

                        temp_Search_word_Item_Type.ResetChangesFlags();
                        temp_Search_word_Item_TypeRecords.Add(temp_Search_word_Item_Type);
                    }

                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                }
                return false;
            }

            /// <summary>
            /// Same mapping as GetRecords, over the whole table with no WHERE clause.
            /// </summary>
            static public bool GetAll(out ArrayList temp_Search_word_Item_TypeRecords)
            {
                temp_Search_word_Item_TypeRecords = new ArrayList();
                string statement = "SELECT * FROM [temp_Search_word_Item_Type]";

                try
                {
                    SqlDataReader dr;
                    if (!ClsFenmevik.sqlEngine.ReadData(statement, out dr))
                        throw (new Exception("Error in Get function"));

                    while (dr.Read())
                    {
                        ClsTemp_Search_word_Item_Type temp_Search_word_Item_Type = new ClsTemp_Search_word_Item_Type();

                        if (!Convert.IsDBNull(dr["tsi_sw_id"]))
                            temp_Search_word_Item_Type.tsi_sw_id = Convert.ToInt64(dr["tsi_sw_id"].ToString());
                        else temp_Search_word_Item_Type.tsi_sw_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_sw_id = temp_Search_word_Item_Type.tsi_sw_id;

                        if (!Convert.IsDBNull(dr["tsi_type_id"]))
                            temp_Search_word_Item_Type.tsi_type_id = Convert.ToInt64(dr["tsi_type_id"].ToString());
                        else temp_Search_word_Item_Type.tsi_type_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_type_id = temp_Search_word_Item_Type.tsi_type_id;

                        temp_Search_word_Item_Type.ResetChangesFlags();
                        temp_Search_word_Item_TypeRecords.Add(temp_Search_word_Item_Type);
                    }

                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                }
                return false;
            }
        }

        /// <summary>
        /// Writes only the columns flagged as changed. Example: with both flags set and values 5
        /// and 7, SET becomes tsi_sw_id=N'5',tsi_type_id=N'7' once the trailing comma is trimmed.
        /// With no flag set it returns true at once, touching neither the database nor replication.
        /// </summary>
        public bool Update()
        {
            string statement = "UPDATE [temp_Search_word_Item_Type] SET ";
            ArrayList sqlParams = new ArrayList();

            try
            {
                string sqlStatement = "";
                if (tsi_sw_id_changed)
                {
                    sqlStatement += "tsi_sw_id=N'" + tsi_sw_id.ToString() + "',";
                }
                if (tsi_type_id_changed)
                {
                    sqlStatement += "tsi_type_id=N'" + tsi_type_id.ToString() + "',";
                }
                if (sqlStatement == "")
                    return true;

                statement += sqlStatement;
                // Drops the last comma left by the SET fragments.
                if (statement[statement.Length - 1] == ',')
                    statement = statement.Substring(0, statement.Length - 1);

                // Each key part ends in " AND ", and cutting the final five characters removes the
                // last one. Example: " WHERE tsi_sw_id='5' AND tsi_type_id='7' AND " becomes "
                // WHERE tsi_sw_id='5' AND tsi_type_id='7'". The key values come from the df_
                // fields.
                string condition = " WHERE ";
                condition += "tsi_sw_id='" + df_tsi_sw_id.ToString() + "' AND ";
                condition += "tsi_type_id='" + df_tsi_type_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                statement += condition;

                if (sqlParams.Count == 0)
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(statement))
                        throw (new Exception("Error in Update function"));
                }
                else
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(statement, sqlParams))
                        throw (new Exception("Error in Update function"));
                }


                // The values are copied into oldData and the flags cleared only after the command
                // succeeds. A failure throws before this point and leaves the flags set, so a
                // later Update sends the same columns again.
                oldData.tsi_sw_id = tsi_sw_id;
                oldData.tsi_type_id = tsi_type_id;

                ResetChangesFlags();

                // Replication runs only when both ClsFenmevik.replicationActive and this class's
                // replicationActive are true, and it receives the exact statement that was
                // executed.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParams.Count == 0)
                            ClsFenmevik.Replicate(statement);
                        else
                            ClsFenmevik.Replicate(statement, sqlParams);

                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            return false;
        }

        /// <summary>
        /// Builds the same UPDATE as Update but does not execute it. The statement and its
        /// parameter list are appended to transactions and parameters, so the caller can run the
        /// batch later.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string statement = "UPDATE [temp_Search_word_Item_Type] SET ";
            ArrayList sqlParams = new ArrayList();
            try
            {
                string sqlStatement = "";
                if (tsi_sw_id_changed)
                {
                    sqlStatement += "tsi_sw_id=N'" + tsi_sw_id.ToString() + "',";
                }
                if (tsi_type_id_changed)
                {
                    sqlStatement += "tsi_type_id=N'" + tsi_type_id.ToString() + "',";
                }
                if (sqlStatement == "")
                    return true;

                statement += sqlStatement;
                if (statement[statement.Length - 1] == ',')
                    statement = statement.Substring(0, statement.Length - 1);

                string condition = " WHERE ";
                condition += "tsi_sw_id='" + df_tsi_sw_id.ToString() + "' AND ";
                condition += "tsi_type_id='" + df_tsi_type_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                statement += condition;

                // The statement and its parameter list are added together to keep the two lists in
                // step.
                transactions.Add(statement);
                parameters.Add(sqlParams);

                // oldData and the flags are updated as soon as the command is queued, before the
                // caller runs it. If the batch later fails, this object already reports no pending
                // changes.
                oldData.tsi_sw_id = tsi_sw_id;
                oldData.tsi_type_id = tsi_type_id;

                ResetChangesFlags();

                // ReplicateSqlCommands receives the caller's lists by ref, after this UPDATE has
                // been appended to them.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParams.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(statement, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(statement, sqlParams, ref transactions, ref parameters);

                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            return false;
        }
    }
}
