#region Using Directives

using GenericDBEngine;
using System;
using System.Collections;
using System.Data.SqlClient;
using static Octopus.CGlobal;

#endregion

/// <summary>
///     Replication class is responsable for keeping two (or more) servers synchronized.
///     It saves all the database changes (inserts, updates and deletes) made by the local server
///     and sends them to the remote servers that will process them in their local database
/// </summary>
internal static class Replication {
    #region Methods

    /// <summary>
    /// Replaces the engine built from the global connection string, so every later replication call
    /// writes to this server's transactions table.
    /// </summary>
    public static void SetConnectionString(string locConnStr) {
        sqlEng = new SqlEngine(locConnStr);
    }

    /// <summary>
    ///     replicates SQL operations locally and stores it locally to replicate it remotely
    /// </summary>
    /// <param name="sqlString">The SQL string for replication</param>
    /// <returns>returns true if succesful and false if not</returns>
    public static bool Replicate(string sqlString) {
        try {
            // The two-argument overload catches its own exceptions and returns false, so its result
            // is passed on to the caller.
            return Replicate(sqlString, null);
        } catch {
            return false;
        }
    }

    /// <summary>
    ///     replicates SQL operations locally and stores it locally to replicate it remotely
    /// </summary>
    /// <returns>returns true if succesful and false if not</returns>
    public static bool Replicate(string sqlString, ArrayList sqlPars) {
        try {
            // The id is reserved before the insert, so each logged statement gets its own row id
            // and remote servers can replay rows in id order.
            AlnoVex.IdGen.GetNewId("transactions", out long lastId);
            if (sqlPars != null) {
                // Only the first parameter is logged; it is copied into a new SqlParameter so the
                // caller's parameter object is not added to a second command.
                var             parameter = (SqlParameter) sqlPars[0];
                var             newPar    = new SqlParameter(parameter.ParameterName, parameter.SqlDbType, parameter.Size, parameter.SourceColumn);
                var             li        = new ArrayList();
                // The image goes in under the caller's parameter name, while the statement itself
                // travels as @trans and needs no quote escaping.
                var             cmdString = "INSERT INTO transactions (id, image,trans,date) VALUES(" + lastId + "," + parameter.ParameterName + ",@trans,'" + DateTime.Now.ToString(DateTimeFormat) + "')";
                newPar.Value = parameter.Value;
                li.Add(newPar);
                li.Add(new SqlParameter("@trans", sqlString));
                sqlEng.NonQueryCommand(cmdString, li);
            } else {
                var cmdString = "INSERT INTO transactions (id,trans,date) VALUES(" + lastId + ",@trans,'" + DateTime.Now.ToString(DateTimeFormat) + "')";
                var li        = new ArrayList { new SqlParameter("@trans", sqlString) };
                sqlEng.NonQueryCommand(cmdString, li);
            }

            return true;
        } catch (Exception) {
            return false;
        }
    }

    public static void ReplicateSqlCommands(string sqlString, ref ArrayList transactions, ref ArrayList parameters) {
        ReplicateSqlCommands(sqlString, null, ref transactions, ref parameters);
    }

    /// <summary>
    /// Queues the logging insert instead of running it, adding one entry to both transactions and
    /// parameters so the two lists stay index-aligned.
    /// </summary>
    public static void ReplicateSqlCommands(string sqlString, ArrayList sqlPars, ref ArrayList transactions, ref ArrayList parameters) {
        try {
            var nextId = GetNextId("transactions");
            if (sqlPars != null) {
                var parameter = (SqlParameter) sqlPars[0];

                // The statement is embedded as a literal, so single quotes are doubled to keep the
                // queued SQL valid.
                transactions.Add("INSERT INTO transactions (id, image, trans, date) VALUES(" + nextId + "," + parameter.ParameterName + ",'" + sqlString.Replace("'", "''") + "','" + DateTime.Now.ToString(DateTimeFormat) + "')");
                parameters.Add(sqlPars);
            } else {
                transactions.Add("INSERT INTO transactions (id,trans,date) VALUES(" + nextId + ",'" + sqlString.Replace("'", "''") + "','" + DateTime.Now.ToString(DateTimeFormat) + "')");
                parameters.Add(new ArrayList());
            }
        } catch (Exception) { throw; }
    }

    #endregion Methods

    #region Fields

    private static SqlEngine sqlEng = new SqlEngine(ClsFenmevik.ConnectionString);

    #endregion Fields
}
