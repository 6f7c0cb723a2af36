/*
 * Loads rows of the temp_Search_word table into ClsTemp_Search_word objects. Each method builds a
 * SELECT, reads it through an SqlEngine, copies every column into both the current fields and
 * oldData, then calls ResetChangesFlags on the loaded object. GetRecord opens its own SqlEngine
 * from the connection string, while GetRecords and GetAll reuse the shared ClsFenmevik.sqlEngine.
 * All three return true on success and false after a caught error; errors are shown in a
 * MessageBox under debugMode and thrown again under debugExceptionsMode.
 */
using GenericDBEngine;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


/*
 è preferibile rimanere in 80 caratteri di larghezza con le righe
eventuali riferimenti agli Internal Error devono essere dettagliati - indicare la Function e Class
if(x==null) x.metodo(); è già previsto dalla C# l'Exception della gestione (metodo su null object)
*/

public static partial class ClsFenmevik
{
    public partial class ClsTemp_Search_word
    {
        public static class Functions
        {

            /// <summary>
            /// The condition is appended verbatim after WHERE, so it must be a complete predicate:
            /// "tsw_id = 5" gives "SELECT * FROM [temp_Search_word] WHERE tsw_id = 5". Only the
            /// first returned row is read and any others are ignored.
            /// </summary>
            public static bool GetRecord(string condition, out ClsTemp_Search_word temp_Search_word)
            {
                // Created up front so the out parameter is assigned on every path before the try
                // block.
                temp_Search_word = new ClsTemp_Search_word();
                string sqlText = "SELECT * FROM [temp_Search_word]";
                //Condizioni
                sqlText += " WHERE " + condition;
                try
                {
                    // A new engine is built here instead of using the shared ClsFenmevik.sqlEngine
                    // that the other two methods use.
                    SqlEngine sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
                    // A false result from ReadData is turned into an exception so it reaches the
                    // same catch block as any other failure.
                    if (sqlEngine.ReadData(sqlText, out SqlDataReader dataReader) == false) throw new Exception("Error in Get function");
                    // A NULL tsw_id or tsw_char_count becomes 0 and a NULL tsw_word becomes null;
                    // non-NULL values go through ToString and are parsed back, so a stored 42
                    // becomes "42" and then 42.
                    if (dataReader.Read())
                    {
                        //Primary Keys & Columns
                        temp_Search_word.tsw_id = (System.Convert.IsDBNull(dataReader["tsw_id"])) ? 0 : System.Convert.ToInt64(dataReader["tsw_id"].ToString());
                        // Each field is copied into oldData straight after it is set, so oldData
                        // holds the values as loaded.
                        temp_Search_word.oldData.tsw_id = temp_Search_word.tsw_id;
                        temp_Search_word.tsw_word = (System.Convert.IsDBNull(dataReader["tsw_word"])) ? null : System.Convert.ToString(dataReader["tsw_word"].ToString());
                        temp_Search_word.oldData.tsw_word = temp_Search_word.tsw_word;
                        temp_Search_word.tsw_char_count = (System.Convert.IsDBNull(dataReader["tsw_char_count"])) ? 0 : System.Convert.ToInt32(dataReader["tsw_char_count"].ToString());
                        temp_Search_word.oldData.tsw_char_count = temp_Search_word.tsw_char_count;

                        // Called only after all fields and oldData are filled in.
                        temp_Search_word.ResetChangesFlags();
                    }
                    else
                    {
                        // No matching row still counts as success, so callers must check for a
                        // null record as well as the return value.
                        temp_Search_word = null;
                    }
                    dataReader.Close();
                    return true;
                }
                catch (Exception error)
                {
                    if (debugMode) MessageBox.Show(error.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw error;
                }
                // Reached only when the error was not thrown again; returning false with null
                // separates a failure from the not-found case above.
                temp_Search_word = null;
                return false;
            }

            /// <summary>
            /// Uses the same condition rule as GetRecord but keeps every matching row; when none
            /// match, the list is empty and the result is true.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList temp_Search_wordRecords)
            {
                temp_Search_wordRecords = new ArrayList();
                ClsTemp_Search_word temp_Search_word;
                string sqlText = "SELECT * FROM [temp_Search_word]";
                sqlText += " WHERE " + condition;
                try
                {
                    if (ClsFenmevik.sqlEngine.ReadData(sqlText, out SqlDataReader dataReader) == false) throw new Exception("Error in Get function");
                    while (dataReader.Read())
                    {
                        // A fresh instance per row keeps the list entries from sharing one object.
                        temp_Search_word = new ClsTemp_Search_word();
                        temp_Search_word.tsw_id = (System.Convert.IsDBNull(dataReader["tsw_id"])) ? 0 : System.Convert.ToInt64(dataReader["tsw_id"].ToString());
                        temp_Search_word.oldData.tsw_id = temp_Search_word.tsw_id;
                        temp_Search_word.tsw_word = (System.Convert.IsDBNull(dataReader["tsw_word"])) ? null : System.Convert.ToString(dataReader["tsw_word"].ToString());
                        temp_Search_word.oldData.tsw_word = temp_Search_word.tsw_word;
                        temp_Search_word.tsw_char_count = (System.Convert.IsDBNull(dataReader["tsw_char_count"])) ? 0 : System.Convert.ToInt32(dataReader["tsw_char_count"].ToString());
                        temp_Search_word.oldData.tsw_char_count = temp_Search_word.tsw_char_count;

                        temp_Search_word.ResetChangesFlags();
                        temp_Search_wordRecords.Add(temp_Search_word);
                    }
                    dataReader.Close();
                    return true;
                }
                catch (Exception error)
                {
                    if (debugMode) MessageBox.Show(error.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw error;
                }
                // The list may still hold the rows that were read before the error.
                return false;
            }

            /// <summary>
            /// Reads the whole table with no WHERE clause, using the same column mapping as
            /// GetRecords.
            /// </summary>
            public static bool GetAll(out ArrayList temp_Search_wordRecords)
            {
                temp_Search_wordRecords = new ArrayList();
                ClsTemp_Search_word temp_Search_word;
                string sqlText = "SELECT * FROM [temp_Search_word]";
                try
                {
                    if (ClsFenmevik.sqlEngine.ReadData(sqlText, out SqlDataReader dataReader) == false) throw new Exception("Error in Get function");
                    while (dataReader.Read())
                    {
                        temp_Search_word = new ClsTemp_Search_word();
                        temp_Search_word.tsw_id = (System.Convert.IsDBNull(dataReader["tsw_id"])) ? 0 : System.Convert.ToInt64(dataReader["tsw_id"].ToString());
                        temp_Search_word.oldData.tsw_id = temp_Search_word.tsw_id;
                        temp_Search_word.tsw_word = (System.Convert.IsDBNull(dataReader["tsw_word"])) ? null : System.Convert.ToString(dataReader["tsw_word"].ToString());
                        temp_Search_word.oldData.tsw_word = temp_Search_word.tsw_word;
                        temp_Search_word.tsw_char_count = (System.Convert.IsDBNull(dataReader["tsw_char_count"])) ? 0 : System.Convert.ToInt32(dataReader["tsw_char_count"].ToString());
                        temp_Search_word.oldData.tsw_char_count = temp_Search_word.tsw_char_count;

                        temp_Search_word.ResetChangesFlags();
                        temp_Search_wordRecords.Add(temp_Search_word);
                    }
                    dataReader.Close();
                    // This only clears the local variable; the out list stays an empty ArrayList.
                    if (temp_Search_wordRecords.Count == 0) temp_Search_word = null;
                    return true;
                }
                catch (Exception error)
                {
                    if (debugMode) MessageBox.Show(error.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw error;
                }
                // As in GetRecords, rows read before the failure stay in the list.
                return false;
            }
        }
    }
}
