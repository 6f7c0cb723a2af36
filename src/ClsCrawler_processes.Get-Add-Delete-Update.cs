using System;
using System.IO;

using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

/// <summary>
/// Clase Entidad que maneja la tabla: crawler_processes
/// </summary>
public static partial class ClsFenmevik
{
    /// <summary>
    /// Clase Entidad que maneja la tabla: crawler_processes
    /// </summary>
    public partial class ClsCrawler_processes
    {
        /// <summary>
        /// Per-table switch. Every write replicates only when this flag and
        /// ClsFenmevik.replicationActive are both true.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Metodos para obtener el nombre de las columnas de cada propiedad de la clase actual
        /// </summary>
        static public class Column_Names
        {
            static public string crpr_id { get { return "crpr_id"; } }
            static public string crpr_start_date { get { return "crpr_start_date"; } }
            static public string crpr_end_date { get { return "crpr_end_date"; } }
            static public string crpr_mac_address { get { return "crpr_mac_address"; } }
            static public string crpr_hostname { get { return "crpr_hostname"; } }
            static public string crpr_current_market { get { return "crpr_current_market"; } }
            static public string crpr_current_categ_id { get { return "crpr_current_categ_id"; } }
            static public string crpr_current_sub_categ_id { get { return "crpr_current_sub_categ_id"; } }
            static public string crpr_current_date { get { return "crpr_current_date"; } }
            static public string crpr_status { get { return "crpr_status"; } }
            static public string crpr_current_location { get { return "crpr_current_location"; } }
        }

        /// <summary>
        /// Snapshot of the values last loaded or saved. Every successful read or write copies the
        /// current fields into it before change flags are reset.
        /// </summary>
        [Serializable()]
        private class OldData
        {
            public OldData()
            {

            }
            public long crpr_id = 0;
            public System.DateTime crpr_start_date = new System.DateTime();
            public Nullable<System.DateTime> crpr_end_date = new Nullable<System.DateTime>();
            public string crpr_mac_address;
            public string crpr_hostname;
            public Nullable<int> crpr_current_market = new Nullable<int>();
            public Nullable<int> crpr_current_categ_id = new Nullable<int>();
            public Nullable<int> crpr_current_sub_categ_id = new Nullable<int>();
            public Nullable<System.DateTime> crpr_current_date = new Nullable<System.DateTime>();
            public Nullable<Byte> crpr_status = new Nullable<Byte>();
            public Nullable<int> crpr_current_location = new Nullable<int>();
        }

        /// <summary>
        /// Funcion que obtiene los registros de la tabla: crawler_processes y los devuelve en forma de colección
        /// </summary >
        /// <param name="crawler_processesRecords">colección de registros a devolver</param>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool GetAll(out ArrayList crawler_processesRecords)
        {
            // The list is always created, so callers get an empty list rather than null when the
            // table is empty or the read fails.
            crawler_processesRecords = new ArrayList();
            ClsFenmevik.ClsCrawler_processes _crawler_processes;
            string sqlCommand = "SELECT * FROM [crawler_processes]";
            System.Data.SqlClient.SqlDataReader drReader;
            try
            {
                // A failed read throws into the catch below, so the method shows or rethrows it in
                // debug modes and otherwise returns false.
                if (!sqlEngine.ReadData(sqlCommand, out drReader)) throw new Exception("Error in Get function");

                while (drReader.Read())
                {
                    //Nuevo
                    _crawler_processes = new ClsFenmevik.ClsCrawler_processes();
                    // Each column is converted through its string form; a DBNull gives 0 for the
                    // id, DateTime.MinValue for start date, and null for the nullable columns.
                    if (!Convert.IsDBNull(drReader["crpr_id"])) { _crawler_processes.crpr_id = Convert.ToInt64(drReader["crpr_id"].ToString()); } else _crawler_processes.crpr_id = 0;
                    // oldData mirrors each loaded value so that later updates begin from an
                    // unchanged baseline.
                    _crawler_processes.oldData.crpr_id = _crawler_processes.crpr_id;
                    if (!Convert.IsDBNull(drReader["crpr_start_date"])) { _crawler_processes.crpr_start_date = Convert.ToDateTime(drReader["crpr_start_date"].ToString()); } else _crawler_processes.crpr_start_date = new DateTime();
                    _crawler_processes.oldData.crpr_start_date = _crawler_processes.crpr_start_date;
                    if (!Convert.IsDBNull(drReader["crpr_end_date"])) { _crawler_processes.crpr_end_date = Convert.ToDateTime(drReader["crpr_end_date"].ToString()); } else _crawler_processes.crpr_end_date = null;
                    _crawler_processes.oldData.crpr_end_date = _crawler_processes.crpr_end_date;
                    if (!Convert.IsDBNull(drReader["crpr_mac_address"])) { _crawler_processes.crpr_mac_address = Convert.ToString(drReader["crpr_mac_address"].ToString()); } else _crawler_processes.crpr_mac_address = null;
                    _crawler_processes.oldData.crpr_mac_address = _crawler_processes.crpr_mac_address;
                    if (!Convert.IsDBNull(drReader["crpr_hostname"])) { _crawler_processes.crpr_hostname = Convert.ToString(drReader["crpr_hostname"].ToString()); } else _crawler_processes.crpr_hostname = null;
                    _crawler_processes.oldData.crpr_hostname = _crawler_processes.crpr_hostname;
                    if (!Convert.IsDBNull(drReader["crpr_current_market"])) { _crawler_processes.crpr_current_market = Convert.ToInt32(drReader["crpr_current_market"].ToString()); } else _crawler_processes.crpr_current_market = null;
                    _crawler_processes.oldData.crpr_current_market = _crawler_processes.crpr_current_market;
                    if (!Convert.IsDBNull(drReader["crpr_current_categ_id"])) { _crawler_processes.crpr_current_categ_id = Convert.ToInt32(drReader["crpr_current_categ_id"].ToString()); } else _crawler_processes.crpr_current_categ_id = null;
                    _crawler_processes.oldData.crpr_current_categ_id = _crawler_processes.crpr_current_categ_id;
                    if (!Convert.IsDBNull(drReader["crpr_current_sub_categ_id"])) { _crawler_processes.crpr_current_sub_categ_id = Convert.ToInt32(drReader["crpr_current_sub_categ_id"].ToString()); } else _crawler_processes.crpr_current_sub_categ_id = null;
                    _crawler_processes.oldData.crpr_current_sub_categ_id = _crawler_processes.crpr_current_sub_categ_id;
                    if (!Convert.IsDBNull(drReader["crpr_current_date"])) { _crawler_processes.crpr_current_date = Convert.ToDateTime(drReader["crpr_current_date"].ToString()); } else _crawler_processes.crpr_current_date = null;
                    _crawler_processes.oldData.crpr_current_date = _crawler_processes.crpr_current_date;
                    if (!Convert.IsDBNull(drReader["crpr_status"])) { _crawler_processes.crpr_status = Convert.ToByte(drReader["crpr_status"].ToString()); } else _crawler_processes.crpr_status = null;
                    _crawler_processes.oldData.crpr_status = _crawler_processes.crpr_status;
                    if (!Convert.IsDBNull(drReader["crpr_current_location"])) { _crawler_processes.crpr_current_location = Convert.ToInt32(drReader["crpr_current_location"].ToString()); } else _crawler_processes.crpr_current_location = null;
                    _crawler_processes.oldData.crpr_current_location = _crawler_processes.crpr_current_location;

                    // Setting the properties above may mark fields as changed. Resetting here
                    // means a freshly read record reports no pending changes.
                    _crawler_processes.ResetChangesFlags();

                    crawler_processesRecords.Add(_crawler_processes);
                }
                //Cierra el lector
                drReader.Close();
                // This only clears the local variable; the returned list is unaffected.
                if (crawler_processesRecords.Count == 0) _crawler_processes = null;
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
        /// Funcion que obtiene el siguiente registro de la tabla: crawler_processes a partir del valor dado en una columna
        /// </summary >
        /// <param name="colName">nombre de la columna a comparar</param>
        /// <param name="cmpValue">valor de la columna a comparar</param>
        /// <param name="nextRecord">registro a devolver</param>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool GetNext(string colName, string cmpValue, out ClsFenmevik.ClsCrawler_processes nextRecord)
        {
            // Builds only the WHERE tail for GetRecord: rows whose colName sorts after cmpValue,
            // ascending, so the first row read is the next one. The value is quoted as text with
            // single quotes doubled; colName is inserted as given, so it must be a real column
            // name, for example one from Column_Names. A null cmpValue compares against an empty
            // string.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Funcion que obtiene el siguiente registro de la tabla: crawler_processes a partir del valor dado en una columna y con la condición adicional dada
        /// </summary >
        /// <param name="colName">nombre de la columna a comparar</param>
        /// <param name="cmpValue">valor de la columna a comparar</param>
        /// <param name="nextRecord">registro a devolver</param>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsFenmevik.ClsCrawler_processes nextRecord)
        {
            // Same as the plain GetNext, but sqlCondition is added with AND as raw SQL. It is
            // inserted unchanged, so any quoting inside it is up to the caller.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Funcion que obtiene el registro previo de la tabla: crawler_processes a partir del valor dado en una columna
        /// </summary >
        /// <param name="colName">nombre de la columna a comparar</param>
        /// <param name="cmpValue">valor de la columna a comparar</param>
        /// <param name="prevRecord">registro a devolver</param>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool GetPrevious(string colName, string cmpValue, out ClsFenmevik.ClsCrawler_processes prevRecord)
        {
            // Mirror of GetNext: rows sorting before cmpValue, in descending order, so the first
            // row read is the closest previous one.
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Funcion que obtiene el registro previo de la tabla: crawler_processes a partir del valor dado en una columna y con la condición adicional dada
        /// </summary >
        /// <param name="colName">nombre de la columna a comparar</param>
        /// <param name="cmpValue">valor de la columna a comparar</param>
        /// <param name="prevRecord">registro a devolver</param>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsFenmevik.ClsCrawler_processes prevRecord)
        {
            // Previous row that also meets sqlCondition. The condition is passed through as raw
            // SQL after AND.
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Funcion que obtiene el primer registro de la tabla: crawler_processes con el órden dado en una columna
        /// </summary >
        /// <param name="colName">nombre de la columna para ordenar</param>
        /// <param name="firstRecord">registro a devolver</param>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool GetFirst(string colName, out ClsFenmevik.ClsCrawler_processes firstRecord)
        {
            firstRecord = null;
            System.Data.SqlClient.SqlDataReader drReader;
            // A failed read returns false with firstRecord still null. A failed GetRecord on an
            // open reader throws instead, and that path skips the Close below, so the reader stays
            // open.
            if (!sqlEngine.ReadData("SELECT * FROM [crawler_processes] ORDER BY " + colName, out drReader)) return false;
            if (!GetRecord(drReader, out firstRecord)) throw new Exception("Error in Get function");
            //Cierra el lector
            drReader.Close();
            return true;
        }

        /// <summary>
        /// Funcion que obtiene el primer registro de la tabla: crawler_processes con el órden dado en una columna
        /// </summary >
        /// <param name="colName">nombre de la columna para ordenar</param>
        /// <param name="firstRecord">registro a devolver</param>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool GetFirst(string colName, string sqlCondition, out ClsFenmevik.ClsCrawler_processes firstRecord)
        {
            firstRecord = null;
            System.Data.SqlClient.SqlDataReader drReader;
            // sqlCondition and colName are both inserted verbatim into WHERE and ORDER BY.
            if (!sqlEngine.ReadData("SELECT * FROM [crawler_processes] WHERE " + sqlCondition + " ORDER BY " + colName, out drReader)) return false;
            if (!GetRecord(drReader, out firstRecord)) throw new Exception("Error in Get function");
            //Cierra el lector
            drReader.Close();
            return true;
        }

        /// <summary>
        /// Funcion que obtiene el último registro de la tabla: crawler_processes con el órden dado en una columna
        /// </summary >
        /// <param name="colName">nombre de la columna para ordenar</param>
        /// <param name="lastRecord">registro a devolver</param>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool GetLast(string colName, out ClsFenmevik.ClsCrawler_processes lastRecord)
        {
            lastRecord = null;
            System.Data.SqlClient.SqlDataReader drReader;
            // Sorting descending means "last" is the first row read, so it shares the same
            // single-row GetRecord path as GetFirst.
            if (!sqlEngine.ReadData("SELECT * FROM [crawler_processes] ORDER BY " + colName + " DESC", out drReader)) return false;
            if (!GetRecord(drReader, out lastRecord)) throw new Exception("Error in Get function");
            //Cierra el lector
            drReader.Close();
            return true;
        }

        /// <summary>
        /// Funcion que obtiene el último registro de la tabla: crawler_processes con el órden dado en una columna
        /// </summary >
        /// <param name="colName">nombre de la columna para ordenar</param>
        /// <param name="lastRecord">registro a devolver</param>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool GetLast(string colName, string sqlCondition, out ClsFenmevik.ClsCrawler_processes lastRecord)
        {
            lastRecord = null;
            System.Data.SqlClient.SqlDataReader drReader;
            // Last row among those matching sqlCondition. The condition and the order column are
            // raw SQL.
            if (!sqlEngine.ReadData("SELECT * FROM [crawler_processes] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out drReader)) return false;
            if (!GetRecord(drReader, out lastRecord)) throw new Exception("Error in Get function");
            //Cierra el lector
            drReader.Close();
            return true;
        }

        /// <summary>
        /// Función que crea un nuevo registro en la tabla: crawler_processes
        /// </summary>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool Add()
        {
            string tmpstrSQL;
            string cmdInsertValuesText = "";
            string cmdInsertColumnsText = "";
            System.Data.SqlClient.SqlParameter param;
            System.Collections.ArrayList sqlParameters = new System.Collections.ArrayList();

            try
            {
                // Only columns whose changed flag is set are inserted; the others are left to
                // database defaults. Dates and numbers are embedded as N'...' literals built from
                // ToString(), dates in an invariant ISO form. A null nullable value becomes NULL.
                if (crpr_start_date_changed)
                {
                    cmdInsertColumnsText += "crpr_start_date,";
                    cmdInsertValuesText += "N'" + crpr_start_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                if (crpr_end_date_changed)
                {
                    cmdInsertColumnsText += "crpr_end_date,";
                    cmdInsertValuesText += (crpr_end_date.HasValue ? "N'" + crpr_end_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'" : "null") + ",";
                }
                if (crpr_mac_address_changed)
                {
                    cmdInsertColumnsText += "crpr_mac_address,";
                    cmdInsertValuesText += "@crpr_mac_address,";
                    // The text columns go through parameters, and null is stored as an empty
                    // string, not NULL.
                    param = new System.Data.SqlClient.SqlParameter("@crpr_mac_address", crpr_mac_address ?? "");
                    sqlParameters.Add(param);
                }
                if (crpr_hostname_changed)
                {
                    cmdInsertColumnsText += "crpr_hostname,";
                    cmdInsertValuesText += "@crpr_hostname,";
                    param = new System.Data.SqlClient.SqlParameter("@crpr_hostname", crpr_hostname ?? "");
                    sqlParameters.Add(param);
                }
                if (crpr_current_market_changed)
                {
                    cmdInsertColumnsText += "crpr_current_market,";
                    cmdInsertValuesText += (crpr_current_market.HasValue ? "N'" + crpr_current_market.ToString() + "'" : "null") + ",";
                }
                if (crpr_current_categ_id_changed)
                {
                    cmdInsertColumnsText += "crpr_current_categ_id,";
                    cmdInsertValuesText += (crpr_current_categ_id.HasValue ? "N'" + crpr_current_categ_id.ToString() + "'" : "null") + ",";
                }
                if (crpr_current_sub_categ_id_changed)
                {
                    cmdInsertColumnsText += "crpr_current_sub_categ_id,";
                    cmdInsertValuesText += (crpr_current_sub_categ_id.HasValue ? "N'" + crpr_current_sub_categ_id.ToString() + "'" : "null") + ",";
                }
                if (crpr_current_date_changed)
                {
                    cmdInsertColumnsText += "crpr_current_date,";
                    cmdInsertValuesText += (crpr_current_date.HasValue ? "N'" + crpr_current_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'" : "null") + ",";
                }
                if (crpr_status_changed)
                {
                    cmdInsertColumnsText += "crpr_status,";
                    cmdInsertValuesText += (crpr_status.HasValue ? "N'" + crpr_status.ToString() + "'" : "null") + ",";
                }
                if (crpr_current_location_changed)
                {
                    cmdInsertColumnsText += "crpr_current_location,";
                    cmdInsertValuesText += (crpr_current_location.HasValue ? "N'" + crpr_current_location.ToString() + "'" : "null") + ",";
                }
                // If nothing was set, no row is inserted and the call still reports success.
                if (cmdInsertColumnsText == "") return true;

                // Drops the trailing comma left by the column and value fragments above.
                cmdInsertColumnsText = cmdInsertColumnsText.Substring(0, cmdInsertColumnsText.Length - 1);
                cmdInsertValuesText = cmdInsertValuesText.Substring(0, cmdInsertValuesText.Length - 1);

                tmpstrSQL = "";
                // "select @@identity" returns the new id in the same batch, so it is read on the
                // ExecuteScalar path only.
                tmpstrSQL = "INSERT INTO [crawler_processes] (" + cmdInsertColumnsText + ") VALUES (" + cmdInsertValuesText + ") select @@identity";

                //Si no hay parametros
                if (sqlParameters.Count == 0)
                {
                    // With no parameters, the identity from the batch becomes crpr_id, and a value
                    // of zero or less is treated as failure.
                    crpr_id = long.Parse(sqlEngine.ExecuteScalar(tmpstrSQL).ToString());
                    if (crpr_id <= 0) throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    // With parameters the batch runs as a non-query, so crpr_id is not set here;
                    // the id is only refreshed later through GetTopRecordID.
                    if (!sqlEngine.NonQueryCommand(tmpstrSQL, sqlParameters)) throw new Exception("Error in Add function, can not execute sql statement");
                }
                // Snapshot and flag reset come before replication, so the same SQL text and
                // parameter list are handed on unchanged.
                oldData.crpr_id = crpr_id;
                oldData.crpr_start_date = crpr_start_date;
                oldData.crpr_end_date = crpr_end_date;
                oldData.crpr_mac_address = crpr_mac_address;
                oldData.crpr_hostname = crpr_hostname;
                oldData.crpr_current_market = crpr_current_market;
                oldData.crpr_current_categ_id = crpr_current_categ_id;
                oldData.crpr_current_sub_categ_id = crpr_current_sub_categ_id;
                oldData.crpr_current_date = crpr_current_date;
                oldData.crpr_status = crpr_status;
                oldData.crpr_current_location = crpr_current_location;

                ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0) ClsFenmevik.Replicate(tmpstrSQL);
                        else ClsFenmevik.Replicate(tmpstrSQL, sqlParameters);
                // Reads the highest crpr_id into df_crpr_id after the insert. It runs on both
                // paths, and a failure here reports the whole Add as failed even though the row
                // already exists.
                if (!sqlEngine.GetTopRecordID("[crawler_processes]", "crpr_id", ref df_crpr_id)) throw new Exception("Error in Add function, can't read id");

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
        /// Función que crea los comandos SQL necesarios para guardar un nuevo registro en la tabla: crawler_processes
        /// </summary>
        /// <param name="transactions">transacción de comandos SQL</param>
        /// <param name="parameters">colección de parámetros</param>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string tmpstrSQL;
            string cmdInsertValuesText = "";
            string cmdInsertColumnsText = "";
            System.Data.SqlClient.SqlParameter param;
            System.Collections.ArrayList sqlParameters = new System.Collections.ArrayList();

            try
            {
                // Same column-by-column build as Add, but the statement is queued instead of run.
                if (crpr_start_date_changed)
                {
                    cmdInsertColumnsText += "crpr_start_date,";
                    cmdInsertValuesText += "N'" + crpr_start_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                if (crpr_end_date_changed)
                {
                    cmdInsertColumnsText += "crpr_end_date,";
                    cmdInsertValuesText += (crpr_end_date.HasValue ? "N'" + crpr_end_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'" : "null") + ",";
                }
                if (crpr_mac_address_changed)
                {
                    cmdInsertColumnsText += "crpr_mac_address,";
                    cmdInsertValuesText += "@crpr_mac_address,";
                    param = new System.Data.SqlClient.SqlParameter("@crpr_mac_address", crpr_mac_address ?? "");
                    sqlParameters.Add(param);
                }
                if (crpr_hostname_changed)
                {
                    cmdInsertColumnsText += "crpr_hostname,";
                    cmdInsertValuesText += "@crpr_hostname,";
                    param = new System.Data.SqlClient.SqlParameter("@crpr_hostname", crpr_hostname ?? "");
                    sqlParameters.Add(param);
                }
                if (crpr_current_market_changed)
                {
                    cmdInsertColumnsText += "crpr_current_market,";
                    cmdInsertValuesText += (crpr_current_market.HasValue ? "N'" + crpr_current_market.ToString() + "'" : "null") + ",";
                }
                if (crpr_current_categ_id_changed)
                {
                    cmdInsertColumnsText += "crpr_current_categ_id,";
                    cmdInsertValuesText += (crpr_current_categ_id.HasValue ? "N'" + crpr_current_categ_id.ToString() + "'" : "null") + ",";
                }
                if (crpr_current_sub_categ_id_changed)
                {
                    cmdInsertColumnsText += "crpr_current_sub_categ_id,";
                    cmdInsertValuesText += (crpr_current_sub_categ_id.HasValue ? "N'" + crpr_current_sub_categ_id.ToString() + "'" : "null") + ",";
                }
                if (crpr_current_date_changed)
                {
                    cmdInsertColumnsText += "crpr_current_date,";
                    cmdInsertValuesText += (crpr_current_date.HasValue ? "N'" + crpr_current_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'" : "null") + ",";
                }
                if (crpr_status_changed)
                {
                    cmdInsertColumnsText += "crpr_status,";
                    cmdInsertValuesText += (crpr_status.HasValue ? "N'" + crpr_status.ToString() + "'" : "null") + ",";
                }
                if (crpr_current_location_changed)
                {
                    cmdInsertColumnsText += "crpr_current_location,";
                    cmdInsertValuesText += (crpr_current_location.HasValue ? "N'" + crpr_current_location.ToString() + "'" : "null") + ",";
                }
                if (cmdInsertColumnsText == "") return true;

                cmdInsertColumnsText = cmdInsertColumnsText.Substring(0, cmdInsertColumnsText.Length - 1);
                cmdInsertValuesText = cmdInsertValuesText.Substring(0, cmdInsertValuesText.Length - 1);

                tmpstrSQL = "";
                // No identity select is added here, so a queued insert gives no id back to this
                // object.
                tmpstrSQL = "INSERT INTO [crawler_processes] (" + cmdInsertColumnsText + ") VALUES (" + cmdInsertValuesText + ")";

                // transactions and parameters are parallel lists: entry i of parameters is the
                // parameter list for statement i, even when that list is empty.
                transactions.Add(tmpstrSQL);
                parameters.Add(sqlParameters);

                // The snapshot and flag reset happen as soon as the command is queued, before it
                // runs. If the batch later fails, this object still reports no pending changes.
                oldData.crpr_id = crpr_id;
                oldData.crpr_start_date = crpr_start_date;
                oldData.crpr_end_date = crpr_end_date;
                oldData.crpr_mac_address = crpr_mac_address;
                oldData.crpr_hostname = crpr_hostname;
                oldData.crpr_current_market = crpr_current_market;
                oldData.crpr_current_categ_id = crpr_current_categ_id;
                oldData.crpr_current_sub_categ_id = crpr_current_sub_categ_id;
                oldData.crpr_current_date = crpr_current_date;
                oldData.crpr_status = crpr_status;
                oldData.crpr_current_location = crpr_current_location;

                ResetChangesFlags();

                // The replicated form is appended to the same queue after the local statement,
                // keeping the two in order.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0) ClsFenmevik.ReplicateSqlCommands(tmpstrSQL, ref transactions, ref parameters);
                        else ClsFenmevik.ReplicateSqlCommands(tmpstrSQL, sqlParameters, ref transactions, ref parameters);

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
        /// Función que elimina el registro actual de la tabla: crawler_processes
        /// </summary>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool Delete()
        {
            // The key is quoted as a string literal. The trailing " AND " is appended and then cut
            // off by the next line, which leaves only the single crpr_id condition.
            string whereCond = "DELETE FROM [crawler_processes] WHERE crpr_id='" + crpr_id.ToString() + "' AND ";

            //Le quita el ' AND ' al sobrante
            whereCond = whereCond.Substring(0, whereCond.Length - 5);

            try
            {
                // Deletes by the current crpr_id. If no row matches, the outcome depends on what
                // NonQueryCommand reports.
                if (!sqlEngine.NonQueryCommand(whereCond)) throw new Exception("Error in Delete function");

                // Only the flags are cleared; the field values and oldData stay as they were after
                // the delete.
                ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ClsFenmevik.Replicate(whereCond);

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
        /// Función que crea los comandos SQL necesarios para eliminar el registro actual de la tabla: crawler_processes
        /// </summary>
        /// <param name="transactions">transacción de comandos SQL</param>
        /// <param name="parameters">colección de parámetros</param>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Same statement as Delete, queued for later execution.
            string whereCond = "DELETE FROM [crawler_processes] WHERE crpr_id='" + crpr_id.ToString() + "' AND ";

            //Le quita el ' AND ' al sobrante
            whereCond = whereCond.Substring(0, whereCond.Length - 5);

            try
            {
                transactions.Add(whereCond);
                // An empty parameter list is still added so the parameters list stays
                // index-aligned with transactions.
                parameters.Add(new ArrayList());

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ClsFenmevik.ReplicateSqlCommands(whereCond, ref transactions, ref parameters);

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
        /// Función que actualiza el registro actual de la tabla: crawler_processes
        /// </summary>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool Update()
        {

            string tmpstrSQL = "UPDATE [crawler_processes] SET ";

            System.Data.SqlClient.SqlParameter param;
            System.Collections.ArrayList sqlParameters = new System.Collections.ArrayList();

            try
            {
                string whereCond;
                string cmdUpdText = "";
                // Update reads the df_ fields, not the public properties, and only writes columns
                // whose changed flag is set. A null df_ value writes SQL NULL; other values are
                // embedded as N'...' text built from ToString(), dates in an invariant ISO form.
                if (crpr_start_date_changed)
                {
                    if (df_crpr_start_date != null)
                    {
                        cmdUpdText += "crpr_start_date=N'" + df_crpr_start_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_start_date=null,";
                    }
                }
                if (crpr_end_date_changed)
                {
                    if (df_crpr_end_date != null)
                    {
                        cmdUpdText += "crpr_end_date=N'" + df_crpr_end_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_end_date=null,";
                    }
                }
                if (crpr_mac_address_changed)
                {                    
                    // Text columns go through parameters. Unlike Add, a null value here is stored
                    // as NULL rather than an empty string.
                    if (df_crpr_mac_address != null)
                    {
                        cmdUpdText += "crpr_mac_address=@crpr_mac_address,";
                        param = new System.Data.SqlClient.SqlParameter("@crpr_mac_address", df_crpr_mac_address);
                        sqlParameters.Add(param);
                    }
                    else
                    {
                        cmdUpdText += "crpr_mac_address=null,";
                    }
                }
                if (crpr_hostname_changed)
                {                    
                    if (df_crpr_hostname != null)
                    {
                        cmdUpdText += "crpr_hostname=@crpr_hostname,";
                        param = new System.Data.SqlClient.SqlParameter("@crpr_hostname", df_crpr_hostname);
                        sqlParameters.Add(param);
                    }
                    else
                    {
                        cmdUpdText += "crpr_hostname=null,";
                    }
                }
                if (crpr_current_market_changed)
                {
                    if (df_crpr_current_market != null)
                    {
                        cmdUpdText += "crpr_current_market=N'" + df_crpr_current_market.ToString() + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_current_market=null,";
                    }
                }
                if (crpr_current_categ_id_changed)
                {
                    if (df_crpr_current_categ_id != null)
                    {
                        cmdUpdText += "crpr_current_categ_id=N'" + df_crpr_current_categ_id.ToString() + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_current_categ_id=null,";
                    }
                }
                if (crpr_current_sub_categ_id_changed)
                {
                    if (df_crpr_current_sub_categ_id != null)
                    {
                        cmdUpdText += "crpr_current_sub_categ_id=N'" + df_crpr_current_sub_categ_id.ToString() + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_current_sub_categ_id=null,";
                    }
                }
                if (crpr_current_date_changed)
                {                    
                    if (df_crpr_current_date != null)
                    {
                        cmdUpdText += "crpr_current_date=N'" + df_crpr_current_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_current_date=null,";
                    }
                }
                if (crpr_status_changed)
                {
                    if (df_crpr_status != null)
                    {
                        cmdUpdText += "crpr_status=N'" + df_crpr_status.ToString() + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_status=null,";
                    }
                }
                if (crpr_current_location_changed)
                {
                    if (df_crpr_current_location != null)
                    {
                        cmdUpdText += "crpr_current_location=N'" + df_crpr_current_location.ToString() + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_current_location=null,";
                    }
                }
                // With no changed columns, no statement is issued and success is returned.
                if (cmdUpdText == "") return true;

                tmpstrSQL += cmdUpdText;
                // Removes the final comma so that SET ends on its last assignment.
                if (tmpstrSQL[tmpstrSQL.Length - 1] == ',') tmpstrSQL = tmpstrSQL.Substring(0, tmpstrSQL.Length - 1);

                whereCond = " WHERE ";
                // Rows are matched by df_crpr_id. The trailing " AND " is added and then removed,
                // leaving a single condition. For example, with an id of 7 the clause becomes "
                // WHERE crpr_id='7'".
                whereCond += "crpr_id='" + df_crpr_id.ToString() + "' AND ";
                whereCond = whereCond.Substring(0, whereCond.Length - 5);

                tmpstrSQL += whereCond;

                // The parameterised overload is used only when a text column contributed a
                // parameter.
                if (sqlParameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(tmpstrSQL)) throw new Exception("Error in Update function");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(tmpstrSQL, sqlParameters)) throw new Exception("Error in Update function");
                }

                // The snapshot is taken from the public properties, while the SQL used the df_
                // fields.
                oldData.crpr_id = crpr_id;
                oldData.crpr_start_date = crpr_start_date;
                oldData.crpr_end_date = crpr_end_date;
                oldData.crpr_mac_address = crpr_mac_address;
                oldData.crpr_hostname = crpr_hostname;
                oldData.crpr_current_market = crpr_current_market;
                oldData.crpr_current_categ_id = crpr_current_categ_id;
                oldData.crpr_current_sub_categ_id = crpr_current_sub_categ_id;
                oldData.crpr_current_date = crpr_current_date;
                oldData.crpr_status = crpr_status;
                oldData.crpr_current_location = crpr_current_location;

                ResetChangesFlags();

                // The statement is replicated only after it succeeds locally, and with the same
                // parameter list.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0) ClsFenmevik.Replicate(tmpstrSQL);
                        else ClsFenmevik.Replicate(tmpstrSQL, sqlParameters);
                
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
        /// Función que crea los comandos SQL necesarios para actualizar el registro actual de la tabla: crawler_processes
        /// </summary>
        /// <param name="transactions">transacción de comandos SQL</param>
        /// <param name="parameters">colección de parámetros</param>
        /// <returns>devuelve True o False dependiendo del resultado para saber si ejecutó con éxito la función</returns>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {

            string tmpstrSQL = "UPDATE [crawler_processes] SET ";

            System.Data.SqlClient.SqlParameter param;
            System.Collections.ArrayList sqlParameters = new System.Collections.ArrayList();

            try
            {

                string whereCond;
                string cmdUpdText = "";
                // Same SET build as Update, queued instead of executed. The parameters are kept in
                // their own list, index-aligned with transactions.
                if (crpr_start_date_changed)
                {
                    if (df_crpr_start_date != null)
                    {
                        cmdUpdText += "crpr_start_date=N'" + df_crpr_start_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_start_date=null,";
                    }
                }
                if (crpr_end_date_changed)
                {
                    if (df_crpr_end_date != null)
                    {
                        cmdUpdText += "crpr_end_date=N'" + df_crpr_end_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_end_date=null,";
                    }
                }
                if (crpr_mac_address_changed)
                {                    
                    if (df_crpr_mac_address != null)
                    {
                        cmdUpdText += "crpr_mac_address=@crpr_mac_address,";
                        param = new System.Data.SqlClient.SqlParameter("@crpr_mac_address", df_crpr_mac_address);
                        sqlParameters.Add(param);
                    }
                    else
                    {
                        cmdUpdText += "crpr_mac_address=null,";
                    }
                }
                if (crpr_hostname_changed)
                {                    
                    if (df_crpr_hostname != null)
                    {
                        cmdUpdText += "crpr_hostname=@crpr_hostname,";
                        param = new System.Data.SqlClient.SqlParameter("@crpr_hostname", df_crpr_hostname);
                        sqlParameters.Add(param);
                    }
                    else
                    {
                        cmdUpdText += "crpr_hostname=null,";
                    }
                }
                if (crpr_current_market_changed)
                {
                    if (df_crpr_current_market != null)
                    {
                        cmdUpdText += "crpr_current_market=N'" + df_crpr_current_market.ToString() + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_current_market=null,";
                    }
                }
                if (crpr_current_categ_id_changed)
                {
                    if (df_crpr_current_categ_id != null)
                    {
                        cmdUpdText += "crpr_current_categ_id=N'" + df_crpr_current_categ_id.ToString() + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_current_categ_id=null,";
                    }
                }
                if (crpr_current_sub_categ_id_changed)
                {
                    if (df_crpr_current_sub_categ_id != null)
                    {
                        cmdUpdText += "crpr_current_sub_categ_id=N'" + df_crpr_current_sub_categ_id.ToString() + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_current_sub_categ_id=null,";
                    }
                }
                if (crpr_current_date_changed)
                {
                    if (df_crpr_current_date != null)
                    {
                        cmdUpdText += "crpr_current_date=N'" + df_crpr_current_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_current_date=null,";
                    }
                }
                if (crpr_status_changed)
                {
                    if (df_crpr_status != null)
                    {
                        cmdUpdText += "crpr_status=N'" + df_crpr_status.ToString() + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_status=null,";
                    }
                }
                if (crpr_current_location_changed)
                {
                    if (df_crpr_current_location != null)
                    {
                        cmdUpdText += "crpr_current_location=N'" + df_crpr_current_location.ToString() + "',";
                    }
                    else
                    {
                        cmdUpdText += "crpr_current_location=null,";
                    }
                }
                if (cmdUpdText == "") return true;

                tmpstrSQL += cmdUpdText;
                if (tmpstrSQL[tmpstrSQL.Length - 1] == ',') tmpstrSQL = tmpstrSQL.Substring(0, tmpstrSQL.Length - 1);

                whereCond = " WHERE ";
                whereCond += "crpr_id='" + df_crpr_id.ToString() + "' AND ";
                whereCond = whereCond.Substring(0, whereCond.Length - 5);

                tmpstrSQL += whereCond;

                // The statement and its parameter list are queued together so both lists stay
                // aligned.
                transactions.Add(tmpstrSQL);
                parameters.Add(sqlParameters);

                // The snapshot and flag reset happen as soon as the command is queued, before it
                // actually runs.
                oldData.crpr_id = crpr_id;
                oldData.crpr_start_date = crpr_start_date;
                oldData.crpr_end_date = crpr_end_date;
                oldData.crpr_mac_address = crpr_mac_address;
                oldData.crpr_hostname = crpr_hostname;
                oldData.crpr_current_market = crpr_current_market;
                oldData.crpr_current_categ_id = crpr_current_categ_id;
                oldData.crpr_current_sub_categ_id = crpr_current_sub_categ_id;
                oldData.crpr_current_date = crpr_current_date;
                oldData.crpr_status = crpr_status;
                oldData.crpr_current_location = crpr_current_location;

                ResetChangesFlags();

                // The replicated copy is appended after the local statement in the same queue.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0) ClsFenmevik.ReplicateSqlCommands(tmpstrSQL, ref transactions, ref parameters);
                        else ClsFenmevik.ReplicateSqlCommands(tmpstrSQL, sqlParameters, ref transactions, ref parameters);
                
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }


    }
}
