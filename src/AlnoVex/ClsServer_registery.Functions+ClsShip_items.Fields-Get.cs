/*
 * Loads rows of the Server_registery and ship_items tables into entity objects. Each getter builds
 * a SELECT string, obtains a SqlDataReader from a SqlEngine, and copies each column into a new
 * object. A database NULL becomes null for Server_registery fields and zero for ship_items fields.
 * Each loaded value is mirrored into oldData, and the change flags are cleared last, so a freshly
 * loaded object shows no pending edits. Errors are caught: the message is shown when debugMode is
 * on and rethrown when debugExceptionsMode is on, and otherwise the method returns false. GetNext,
 * GetPrevious, GetFirst and GetLast reuse GetRecord with an ORDER BY clause and keep only the
 * first row.
 */
using GenericDBEngine;
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
#pragma warning disable

namespace AlnoVex
{
  /// <summary>
  /// Summary description for ClsValdaren_db1.<p />
  /// Uses the following classes to implement the methods and properties:<br />
  /// <see cref="GenericDBEngine.SqlEngine">SqlEngine</see><br />
  /// <see cref="System.Data.SqlClient.SqlDataReader">SqlDataReader</see><br />
  /// </summary>
  public static partial class ClsValdaren_db1
  {

    #region Generated Code

    public partial class ClsServer_registery
    {
      /// <summary>
      /// Static loaders for Server_registery rows. Each returns true when the query ran, even if it
      /// matched nothing, and false after a caught error.
      /// </summary>
      public static class Functions
      {
        /// <summary>
        /// The condition is pasted after WHERE as raw SQL. For example, "Table_Name='x'" gives
        /// "SELECT * FROM [Server_registery] WHERE Table_Name='x'". Callers must check both the
        /// return value and whether the out object is null, because "no match" returns true with
        /// null.
        /// </summary>
        public static bool GetRecord(string condition, out ClsServer_registery Server_registery)
        {
          // This placeholder survives only if a row is found. It is replaced with null when no row
          // matches or when an error occurs.
          Server_registery = new ClsServer_registery();
          // build the sql statement
          string strSQL = "SELECT * FROM [Server_registery]";
          // The condition text is not altered. An empty condition leaves the statement ending in a
          // bare WHERE.
          strSQL += " WHERE " + condition;
          SqlEngine sqlEngine;
          SqlDataReader dr;
          try
          {
            // A new engine is built from connectionString for each call. GetRecords and GetAll use
            // the sqlEngine member instead.
            sqlEngine = new SqlEngine(connectionString);
            // A false result from ReadData is turned into an exception, so it takes the same catch
            // path as any other error.
            if (!sqlEngine.ReadData(strSQL, out dr))
              throw new Exception("Error in " + "Get" + " function");
            // Only the first row is read. Any further matching rows are ignored.
            if (dr.Read())
            {
              // The DBNull test comes first. DBNull.ToString() gives an empty string, and
              // Convert.ToInt64 on an empty string throws FormatException.
              if (!Convert.IsDBNull(dr["Id_Start"]))
              {
                // The value round-trips through text. For example, a stored 42 becomes "42" and
                // then 42L.
                Server_registery.Id_Start = Convert.ToInt64(dr["Id_Start"].ToString());
              }
              else
                Server_registery.Id_Start = null;
              // oldData keeps the value as loaded, as the baseline for later comparisons.
              Server_registery.oldData.Id_Start = Server_registery.Id_Start;
              if (!Convert.IsDBNull(dr["Limit"]))
              {
                Server_registery.Limit = Convert.ToInt64(dr["Limit"].ToString());
              }
              else
                Server_registery.Limit = null;
              Server_registery.oldData.Limit = Server_registery.Limit;
              if (!Convert.IsDBNull(dr["Table_Name"]))
              {
                Server_registery.Table_Name = Convert.ToString(dr["Table_Name"].ToString());
              }
              else
                Server_registery.Table_Name = null;
              Server_registery.oldData.Table_Name = Server_registery.Table_Name;
              // This runs only after every field and its oldData copy are assigned, so the
              // returned object starts with no pending changes.
              Server_registery.ResetChangesFlags();
            }
            else
            {
              // No matching row gives a null out value, while the method still returns true.
              Server_registery = null;
            }
            dr.Close();
            return true;
          }
          catch (Exception ex)
          {
            // This is the shared error policy: show the message in debugMode, rethrow in
            // debugExceptionsMode, and otherwise fall through to return false.
            if (debugMode)
              MessageBox.Show(ex.Message);
            if (debugExceptionsMode)
              throw ex;
          }
          Server_registery = null;
          return false;
        }

        /// <summary>
        /// Every matching row becomes a new object, added in reader order. No match gives an empty
        /// list and true. If an error occurs partway through, the objects already added stay in the
        /// out list.
        /// </summary>
        public static bool GetRecords(string condition, out ArrayList Server_registeryRecords)
        {
          Server_registeryRecords = new ArrayList();
          // build the sql statement
          ClsServer_registery Server_registery;
          string strSQL = "SELECT * FROM [Server_registery]";
          strSQL += " WHERE " + condition;
          SqlDataReader dr;
          try
          {
            // This uses the sqlEngine member rather than creating its own engine.
            if (!sqlEngine.ReadData(strSQL, out dr))
              throw new Exception("Error in Get function");
            while (dr.Read())
            {
              // A new object is created for each row, so every list entry is a distinct instance.
              Server_registery = new ClsServer_registery();
              if (!Convert.IsDBNull(dr["Id_Start"]))
              {
                Server_registery.Id_Start = Convert.ToInt64(dr["Id_Start"].ToString());
              }
              else
                Server_registery.Id_Start = null;
              Server_registery.oldData.Id_Start = Server_registery.Id_Start;
              if (!Convert.IsDBNull(dr["Limit"]))
              {
                Server_registery.Limit = Convert.ToInt64(dr["Limit"].ToString());
              }
              else
                Server_registery.Limit = null;
              Server_registery.oldData.Limit = Server_registery.Limit;
              if (!Convert.IsDBNull(dr["Table_Name"]))
              {
                Server_registery.Table_Name = Convert.ToString(dr["Table_Name"].ToString());
              }
              else
                Server_registery.Table_Name = null;
              Server_registery.oldData.Table_Name = Server_registery.Table_Name;
              Server_registery.ResetChangesFlags();
              // The object is added only after its flags are reset.
              Server_registeryRecords.Add(Server_registery);
            }
            dr.Close();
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
        /// Same as GetRecords, but with no WHERE clause, so every row of the table is loaded.
        /// </summary>
        public static bool GetAll(out ArrayList Server_registeryRecords)
        {
          Server_registeryRecords = new ArrayList();
          // build the sql statement
          ClsServer_registery Server_registery;
          string strSQL = "SELECT * FROM [Server_registery]";
          SqlDataReader dr;
          try
          {
            if (!sqlEngine.ReadData(strSQL, out dr))
              throw new Exception("Error in Get function");
            while (dr.Read())
            {
              Server_registery = new ClsServer_registery();
              if (!Convert.IsDBNull(dr["Id_Start"]))
              {
                Server_registery.Id_Start = Convert.ToInt64(dr["Id_Start"].ToString());
              }
              else
                Server_registery.Id_Start = null;
              Server_registery.oldData.Id_Start = Server_registery.Id_Start;
              if (!Convert.IsDBNull(dr["Limit"]))
              {
                Server_registery.Limit = Convert.ToInt64(dr["Limit"].ToString());
              }
              else
                Server_registery.Limit = null;
              Server_registery.oldData.Limit = Server_registery.Limit;
              if (!Convert.IsDBNull(dr["Table_Name"]))
              {
                Server_registery.Table_Name = Convert.ToString(dr["Table_Name"].ToString());
              }
              else
                Server_registery.Table_Name = null;
              Server_registery.oldData.Table_Name = Server_registery.Table_Name;
              Server_registery.ResetChangesFlags();
              Server_registeryRecords.Add(Server_registery);
            }
            dr.Close();
            if (Server_registeryRecords.Count == 0)
              Server_registery = null;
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

    //-----------------------------------------------------
    public partial class ClsShip_items
    {
      // Fields

      private long df_shi_ship_id;

      /// <summary>
      /// The df_ fields back the public properties. The getters return them directly.
      /// </summary>
      private long df_shi_item_id;

      private int df_shi_item_count;

      private double df_shi_item_cost;

      private int df_shi_item_sold;

      /// <summary>
      /// The default query text, exposed through BasicQueryString. The loaders below build their
      /// own SELECT strings.
      /// </summary>
      private string basicQueryString = "SELECT * FROM [ship_items]";

      /// <summary>
      /// The property setters set these flags to true, and ResetChangesFlags clears them.
      /// </summary>
      private bool shi_ship_id_changed = false;
      private bool shi_item_id_changed = false;
      private bool shi_item_count_changed = false;
      private bool shi_item_cost_changed = false;
      private bool shi_item_sold_changed = false;

      // relations
      public ArrayList relationshipChecks = new ArrayList();

      // Constructors
      public ClsShip_items() { }
      /// <summary>
      /// Both keys are assigned through their properties, so the setters also write oldData and
      /// mark both keys as changed.
      /// </summary>
      public ClsShip_items(long shi_ship_id, long shi_item_id)
      {
        this.shi_ship_id = shi_ship_id;
        this.shi_item_id = shi_item_id;
      }
      // Dependancies
      public bool DependanciesExist(out bool dependancyExists)
        {
          // The value starts as true. With an empty relationshipChecks list the loop never runs,
          // so the method returns true with dependancyExists still true.
          dependancyExists = true;
          try
          {
            // Each entry is cast to string and run through DataExists. The first check that finds
            // rows ends the loop with true. If no check finds rows, the result from the last one
            // (false) is left in dependancyExists.
            foreach (string strSQL in relationshipChecks)
          {
            // If a DataExists call fails, the method returns false, leaving dependancyExists as
            // set by that call.
            if (!sqlEngine.DataExists(strSQL, out dependancyExists))
              return false;
            if (dependancyExists)
              return true;
          }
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
        // Methods
        public override string ToString()
        {
          // Returns the table name rather than any field values.
          return "ship_items";
        }

        // Properties

        public string BasicQueryString
        {
          get { return basicQueryString; }
          set { basicQueryString = value; }
        }

        /// <summary>
        /// Each setter writes the backing field, copies the value into oldData, and marks the field
        /// changed, even when the new value equals the old one.
        /// </summary>
        public long shi_ship_id
      {
      get {
        return df_shi_ship_id;
      } set {
        df_shi_ship_id = value;
        oldData.shi_ship_id = value;
        shi_ship_id_changed = true;
      }
      }

      public long shi_item_id
      {
      get {
        return df_shi_item_id;
      } set {
        df_shi_item_id = value;
        oldData.shi_item_id = value;
        shi_item_id_changed = true;
      }
      }

      public int shi_item_count
      {
      get {
        return df_shi_item_count;
      } set {
        df_shi_item_count = value;
        oldData.shi_item_count = value;
        shi_item_count_changed = true;
      }
      }

      /// <summary>
      /// Unlike the other setters, this one acts only when the value differs from
      /// oldData.shi_item_cost, using exact double equality.
      /// </summary>
      public double shi_item_cost
      {
      get {
        return df_shi_item_cost;
      } set {
        // For example, if oldData holds 2.5 and 2.5 is assigned, nothing changes and the flag
        // keeps its value. Assigning 3.0 updates both the field and oldData, and sets the flag.
        if (oldData.shi_item_cost != value)
        {
          df_shi_item_cost = value;
          oldData.shi_item_cost = value;
          shi_item_cost_changed = true;
        }
      }
      }

      public int shi_item_sold
      {
      get {
        return df_shi_item_sold;
      } set {
        df_shi_item_sold = value;
        oldData.shi_item_sold = value;
        shi_item_sold_changed = true;
      }
      }

      // Public Methods

      public void ResetChangesFlags()
      {
        // Only the changed flags are cleared. The oldData values and the audit flags are left as
        // they are.
        shi_ship_id_changed = false;
        shi_item_id_changed = false;
        shi_item_count_changed = false;
        shi_item_cost_changed = false;
        shi_item_sold_changed = false;
      }
      // Methods

      public bool GetRecord(SqlDataReader dr, out ClsShip_items ship_items)
      {
        // Reads one row from a reader the caller already opened. The reader is not closed here, so
        // the caller must close it. GetFirst and GetLast use this overload.
        ship_items = new ClsShip_items();
        try
        {
          // Each call advances the reader by one row, so calling again on the same reader returns
          // the next row.
          if (dr.Read())
          {
            // populate fields
            if (!Convert.IsDBNull(dr["shi_ship_id"]))
            {
              ship_items.shi_ship_id = Convert.ToInt64(dr["shi_ship_id"].ToString());
            }
            else
              ship_items.shi_ship_id = 0L;
            // The setter has already written oldData. This line assigns the same value again.
            ship_items.oldData.shi_ship_id = ship_items.shi_ship_id;
            if (!Convert.IsDBNull(dr["shi_item_id"]))
            {
              ship_items.shi_item_id = Convert.ToInt64(dr["shi_item_id"].ToString());
            }
            else
              ship_items.shi_item_id = 0L;
            ship_items.oldData.shi_item_id = ship_items.shi_item_id;
            if (!Convert.IsDBNull(dr["shi_item_count"]))
            {
              // Converting through the string form means a value outside the int range throws
              // OverflowException, which is caught below.
              ship_items.shi_item_count = Convert.ToInt32(dr["shi_item_count"].ToString());
            }
            else
              ship_items.shi_item_count = 0;
            ship_items.oldData.shi_item_count = ship_items.shi_item_count;
            if (!Convert.IsDBNull(dr["shi_item_cost"]))
            {
              ship_items.shi_item_cost = Convert.ToDouble(dr["shi_item_cost"].ToString());
            }
            else
              ship_items.shi_item_cost = 0.0;
            ship_items.oldData.shi_item_cost = ship_items.shi_item_cost;
            if (!Convert.IsDBNull(dr["shi_item_sold"]))
            {
              ship_items.shi_item_sold = Convert.ToInt32(dr["shi_item_sold"].ToString());
            }
            else
              ship_items.shi_item_sold = 0;
            ship_items.oldData.shi_item_sold = ship_items.shi_item_sold;
            // This must come after all the assignments, because each setter call above set its
            // changed flag to true.
            ship_items.ResetChangesFlags();
          }
          else
          {
            // An exhausted reader gives null with a true result.
            ship_items = null;
          }
          return true;
        }
        catch (Exception ex)
        {
          if (debugMode)
            MessageBox.Show(ex.Message);
          if (debugExceptionsMode)
            throw ex;
        }
        ship_items = null;
        return false;
      }
      /// <summary>
      /// Queries ship_items with a raw WHERE condition and fills a new object. The instance this is
      /// called on is left untouched.
      /// </summary>
      public bool GetRecord(string condition, out ClsShip_items ship_items)
      {
          // build the sql statement
          string strSQL = "SELECT * FROM [ship_items]";
          strSQL += " WHERE " + condition;
        ship_items = new ClsShip_items();
        // This local engine hides the sqlEngine member for the rest of the method.
        SqlEngine sqlEngine;
        SqlDataReader dr;
        try
        {
          sqlEngine = new SqlEngine(connectionString);
          if (!sqlEngine.ReadData(strSQL, out dr))
            throw new Exception("Error in " + "Get" + " function");
          if (dr.Read())
          {
            // populate fields
            if (!Convert.IsDBNull(dr["shi_ship_id"]))
            {
              ship_items.shi_ship_id = Convert.ToInt64(dr["shi_ship_id"].ToString());
            }
            else
              ship_items.shi_ship_id = 0L;
            ship_items.oldData.shi_ship_id = ship_items.shi_ship_id;
            if (!Convert.IsDBNull(dr["shi_item_id"]))
            {
              ship_items.shi_item_id = Convert.ToInt64(dr["shi_item_id"].ToString());
            }
            else
              ship_items.shi_item_id = 0L;
            ship_items.oldData.shi_item_id = ship_items.shi_item_id;
            if (!Convert.IsDBNull(dr["shi_item_count"]))
            {
              ship_items.shi_item_count = Convert.ToInt32(dr["shi_item_count"].ToString());
            }
            else
              ship_items.shi_item_count = 0;
            ship_items.oldData.shi_item_count = ship_items.shi_item_count;
            if (!Convert.IsDBNull(dr["shi_item_cost"]))
            {
              ship_items.shi_item_cost = Convert.ToDouble(dr["shi_item_cost"].ToString());
            }
            else
              ship_items.shi_item_cost = 0.0;
            ship_items.oldData.shi_item_cost = ship_items.shi_item_cost;
            if (!Convert.IsDBNull(dr["shi_item_sold"]))
            {
              ship_items.shi_item_sold = Convert.ToInt32(dr["shi_item_sold"].ToString());
            }
            else
              ship_items.shi_item_sold = 0;
            ship_items.oldData.shi_item_sold = ship_items.shi_item_sold;
            ship_items.ResetChangesFlags();
          }
          else
          {
            ship_items = null;
          }
          dr.Close();
          return true;
        }
        catch (Exception ex)
        {
          if (debugMode)
            MessageBox.Show(ex.Message);
          if (debugExceptionsMode)
            throw ex;
        }
        ship_items = null;
        return false;
      }

      /// <summary>
      /// Reloads this instance from the row matching its two key fields. Unlike the other
      /// overloads, a missing row counts as failure: it throws "Record not found", which the catch
      /// turns into false.
      /// </summary>
      public bool GetRecord()
      {
        try
        {
          // build the sql statement
          string strSQL;
          string condition;
          condition = " WHERE ";
          // The keys are compared as quoted literals. For example, ship 7 and item 3 give " WHERE
          // shi_ship_id='7' AND shi_item_id='3' AND " before trimming.
          condition = condition + "shi_ship_id=" + "'" + df_shi_ship_id.ToString() + "'" + " AND ";
          condition = condition + "shi_item_id=" + "'" + df_shi_item_id.ToString() + "'" + " AND ";
          // Removes the trailing " AND " (five characters), leaving " WHERE shi_ship_id='7' AND
          // shi_item_id='3'".
          condition = condition.Substring(0, condition.Length - 5);
          strSQL = "SELECT * FROM [ship_items]" + condition;
          // The inner catch handles query errors. When it rethrows in debugExceptionsMode, the
          // outer catch receives the same exception and applies the policy again.
          try
          {
            SqlEngine sqlEngine = new SqlEngine(connectionString);
            SqlDataReader dr;
            if (!sqlEngine.ReadData(strSQL, out dr))
              throw new Exception("Error in " + "Get" + " function");
            if (dr.Read())
            {
              if (!Convert.IsDBNull(dr["shi_ship_id"]))
              {
                // Assigning to this object's own properties also updates oldData and sets the
                // flags, which ResetChangesFlags then clears.
                shi_ship_id = Convert.ToInt64(dr["shi_ship_id"].ToString());
              }
              else
                shi_ship_id = 0L;
              oldData.shi_ship_id = shi_ship_id;
              if (!Convert.IsDBNull(dr["shi_item_id"]))
              {
                shi_item_id = Convert.ToInt64(dr["shi_item_id"].ToString());
              }
              else
                shi_item_id = 0L;
              oldData.shi_item_id = shi_item_id;
              if (!Convert.IsDBNull(dr["shi_item_count"]))
              {
                shi_item_count = Convert.ToInt32(dr["shi_item_count"].ToString());
              }
              else
                shi_item_count = 0;
              oldData.shi_item_count = shi_item_count;
              if (!Convert.IsDBNull(dr["shi_item_cost"]))
              {
                shi_item_cost = Convert.ToDouble(dr["shi_item_cost"].ToString());
              }
              else
                shi_item_cost = 0.0;
              oldData.shi_item_cost = shi_item_cost;
              if (!Convert.IsDBNull(dr["shi_item_sold"]))
              {
                shi_item_sold = Convert.ToInt32(dr["shi_item_sold"].ToString());
              }
              else
                shi_item_sold = 0;
              oldData.shi_item_sold = shi_item_sold;
              // clear the changes flags and old data
              ResetChangesFlags();
            }
            else
            {
              // The reader is closed before the not-found exception, since the normal Close below
              // is skipped.
              dr.Close();
              throw new Exception("Record not found");
            }
            dr.Close();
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
      /// Runs the same key query as GetRecord() but fills a new object, leaving this instance
      /// unchanged. A missing row gives null with a true result.
      /// </summary>
      public bool GetRecord(out ClsShip_items ship_items)
      {
        string condition = " WHERE ";
        condition = condition + "shi_ship_id=" + "'" + df_shi_ship_id.ToString() + "'" + " AND ";
        condition = condition + "shi_item_id=" + "'" + df_shi_item_id.ToString() + "'" + " AND ";
        condition = condition.Substring(0, condition.Length - 5);
        // Built with the current keys, but the object is either overwritten from the row or
        // replaced by null.
        ship_items = new ClsShip_items(df_shi_ship_id, df_shi_item_id);
        // build the sql statement
        string strSQL = "SELECT * FROM [ship_items]" + condition;
        SqlEngine sqlEngine;
        SqlDataReader dr;
        try
        {
          sqlEngine = new SqlEngine(connectionString);
          if (!sqlEngine.ReadData(strSQL, out dr))
            throw new Exception("Error in " + "Get" + " function");
          if (dr.Read())
          {
            // populate fields
            if (!Convert.IsDBNull(dr["shi_ship_id"]))
            {
              ship_items.shi_ship_id = Convert.ToInt64(dr["shi_ship_id"].ToString());
            }
            else
              ship_items.shi_ship_id = 0L;
            ship_items.oldData.shi_ship_id = ship_items.shi_ship_id;
            if (!Convert.IsDBNull(dr["shi_item_id"]))
            {
              ship_items.shi_item_id = Convert.ToInt64(dr["shi_item_id"].ToString());
            }
            else
              ship_items.shi_item_id = 0L;
            ship_items.oldData.shi_item_id = ship_items.shi_item_id;
            if (!Convert.IsDBNull(dr["shi_item_count"]))
            {
              ship_items.shi_item_count = Convert.ToInt32(dr["shi_item_count"].ToString());
            }
            else
              ship_items.shi_item_count = 0;
            ship_items.oldData.shi_item_count = ship_items.shi_item_count;
            if (!Convert.IsDBNull(dr["shi_item_cost"]))
            {
              ship_items.shi_item_cost = Convert.ToDouble(dr["shi_item_cost"].ToString());
            }
            else
              ship_items.shi_item_cost = 0.0;
            ship_items.oldData.shi_item_cost = ship_items.shi_item_cost;
            if (!Convert.IsDBNull(dr["shi_item_sold"]))
            {
              ship_items.shi_item_sold = Convert.ToInt32(dr["shi_item_sold"].ToString());
            }
            else
              ship_items.shi_item_sold = 0;
            ship_items.oldData.shi_item_sold = ship_items.shi_item_sold;
            ship_items.ResetChangesFlags();
          }
          else
          {
            ship_items = null;
          }
          dr.Close();
          return true;
        }
        catch (Exception ex)
        {
          if (debugMode)
            MessageBox.Show(ex.Message);
          if (debugExceptionsMode)
            throw ex;
        }
        ship_items = null;
        return false;
      }

      /// <summary>
      /// Instance version of the condition query. It uses the sqlEngine member and adds one new
      /// object per row, in reader order.
      /// </summary>
      public bool GetRecords(string condition, out ArrayList ship_itemsRecords)
      {
        ship_itemsRecords = new ArrayList();
        // build the sql statement
        ClsShip_items ship_items;
        string strSQL = "SELECT * FROM [ship_items]";
        strSQL += " WHERE " + condition;
        SqlDataReader dr;
        try
        {
          if (!sqlEngine.ReadData(strSQL, out dr))
            throw new Exception("Error in " + "Get" + " function");
          while (dr.Read())
          {
            ship_items = new ClsShip_items();
            // populate fields
            if (!Convert.IsDBNull(dr["shi_ship_id"]))
            {
              ship_items.shi_ship_id = Convert.ToInt64(dr["shi_ship_id"].ToString());
            }
            else
              ship_items.shi_ship_id = 0L;
            ship_items.oldData.shi_ship_id = ship_items.shi_ship_id;
            if (!Convert.IsDBNull(dr["shi_item_id"]))
            {
              ship_items.shi_item_id = Convert.ToInt64(dr["shi_item_id"].ToString());
            }
            else
              ship_items.shi_item_id = 0L;
            ship_items.oldData.shi_item_id = ship_items.shi_item_id;
            if (!Convert.IsDBNull(dr["shi_item_count"]))
            {
              ship_items.shi_item_count = Convert.ToInt32(dr["shi_item_count"].ToString());
            }
            else
              ship_items.shi_item_count = 0;
            ship_items.oldData.shi_item_count = ship_items.shi_item_count;
            if (!Convert.IsDBNull(dr["shi_item_cost"]))
            {
              ship_items.shi_item_cost = Convert.ToDouble(dr["shi_item_cost"].ToString());
            }
            else
              ship_items.shi_item_cost = 0.0;
            ship_items.oldData.shi_item_cost = ship_items.shi_item_cost;
            if (!Convert.IsDBNull(dr["shi_item_sold"]))
            {
              ship_items.shi_item_sold = Convert.ToInt32(dr["shi_item_sold"].ToString());
            }
            else
              ship_items.shi_item_sold = 0;
            ship_items.oldData.shi_item_sold = ship_items.shi_item_sold;
            ship_items.ResetChangesFlags();
            ship_itemsRecords.Add(ship_items);
          }
          dr.Close();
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
      /// Loads every ship_items row into the list. An empty table gives an empty list and true.
      /// </summary>
      public bool GetAll(out ArrayList ship_itemsRecords)
      {
        ship_itemsRecords = new ArrayList();
        // build the sql statement
        ClsShip_items ship_items;
        string strSQL = "SELECT * FROM [ship_items]";
        SqlDataReader dr;
        try
        {
          if (!sqlEngine.ReadData(strSQL, out dr))
            throw new Exception("Error in " + "Get" + " function");
          while (dr.Read())
          {
            ship_items = new ClsShip_items();
            // populate fields
            if (!Convert.IsDBNull(dr["shi_ship_id"]))
            {
              ship_items.shi_ship_id = Convert.ToInt64(dr["shi_ship_id"].ToString());
            }
            else
              ship_items.shi_ship_id = 0L;
            ship_items.oldData.shi_ship_id = ship_items.shi_ship_id;
            if (!Convert.IsDBNull(dr["shi_item_id"]))
            {
              ship_items.shi_item_id = Convert.ToInt64(dr["shi_item_id"].ToString());
            }
            else
              ship_items.shi_item_id = 0L;
            ship_items.oldData.shi_item_id = ship_items.shi_item_id;
            if (!Convert.IsDBNull(dr["shi_item_count"]))
            {
              ship_items.shi_item_count = Convert.ToInt32(dr["shi_item_count"].ToString());
            }
            else
              ship_items.shi_item_count = 0;
            ship_items.oldData.shi_item_count = ship_items.shi_item_count;
            if (!Convert.IsDBNull(dr["shi_item_cost"]))
            {
              ship_items.shi_item_cost = Convert.ToDouble(dr["shi_item_cost"].ToString());
            }
            else
              ship_items.shi_item_cost = 0.0;
            ship_items.oldData.shi_item_cost = ship_items.shi_item_cost;
            if (!Convert.IsDBNull(dr["shi_item_sold"]))
            {
              ship_items.shi_item_sold = Convert.ToInt32(dr["shi_item_sold"].ToString());
            }
            else
              ship_items.shi_item_sold = 0;
            ship_items.oldData.shi_item_sold = ship_items.shi_item_sold;
            ship_items.ResetChangesFlags();
            ship_itemsRecords.Add(ship_items);
          }
          dr.Close();
          if (ship_itemsRecords.Count == 0)
            ship_items = null;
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
      /// Wraps the value in single quotes and doubles any embedded quote. For example, it's becomes
      /// 'it''s', and null becomes ''.
      /// </summary>
      private static string QuoteLiteral(string value)
      {
        return "'" + (value == null ? string.Empty : value.Replace("'", "''")) + "'";
      }

      /// <summary>
      /// Builds "col&gt;'value' ORDER BY col" for GetRecord, which keeps the first row: the
      /// smallest value above cmpValue. The column name is inserted as given, without quoting.
      /// </summary>
      public bool GetNext(string colName, string cmpValue, out ClsShip_items nextRecord)
      {
        return GetRecord(colName + ">" + QuoteLiteral(cmpValue) + " " + "ORDER BY " + colName, out nextRecord);
      }

      /// <summary>
      /// The extra condition is joined with AND. Since AND binds tighter than OR in SQL, an
      /// unparenthesised OR in sqlCondition changes which rows qualify.
      /// </summary>
      public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsShip_items nextRecord)
      {
        return GetRecord(colName + ">" + QuoteLiteral(cmpValue) + " AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
      }

      /// <summary>
      /// Uses "&lt;" with DESC order, so the first row is the largest value below cmpValue.
      /// </summary>
      public bool GetPrevious(string colName, string cmpValue, out ClsShip_items prevRecord)
      {
        return GetRecord(colName + "<" + QuoteLiteral(cmpValue) + " " + "ORDER BY " + colName + " DESC", out prevRecord);
      }

      /// <summary>
      /// Same as the other GetPrevious overload, plus the extra condition, which follows the same
      /// AND precedence rule as GetNext.
      /// </summary>
      public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsShip_items prevRecord)
      {
        return GetRecord(colName + "<" + QuoteLiteral(cmpValue) + " AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
      }

      /// <summary>
      /// Returns the row with the lowest colName value. If ReadData fails, the method returns
      /// false. If GetRecord fails, an exception is thrown and is not caught here. An empty table
      /// gives true with a null firstRecord.
      /// </summary>
      public bool GetFirst(string colName, out ClsShip_items firstRecord)
      {
        firstRecord = null;
        SqlDataReader dr;
        if (!sqlEngine.ReadData("SELECT * FROM [ship_items]" + " " + "ORDER BY " + colName, out dr))
          return false;
        else if (!GetRecord(dr, out firstRecord))
          throw new Exception("Error in " + "Get" + " function");
        else
        {
          // The reader is closed only on this success branch.
          dr.Close();
          return true;
        }
      }

      /// <summary>
      /// Same as GetFirst, but the WHERE clause is filtered by sqlCondition before ordering.
      /// </summary>
      public bool GetFirst(string colName, string sqlCondition, out ClsShip_items firstRecord)
      {
        firstRecord = null;
        SqlDataReader dr;
        if (!sqlEngine.ReadData("SELECT * FROM [ship_items]" + " " + "WHERE " + sqlCondition + " " + "ORDER BY " + colName, out dr))
          return false;
        else if (!GetRecord(dr, out firstRecord))
          throw new Exception("Error in " + "Get" + " function");
        else
        {
          dr.Close();
          return true;
        }
      }

      /// <summary>
      /// Descending order puts the highest colName value first, so the single row read is the last
      /// one.
      /// </summary>
      public bool GetLast(string colName, out ClsShip_items lastRecord)
      {
        lastRecord = null;
        SqlDataReader dr;
        if (!sqlEngine.ReadData("SELECT * FROM [ship_items]" + " " + "ORDER BY " + colName + " DESC", out dr))
          return false;
        else if (!GetRecord(dr, out lastRecord))
          throw new Exception("Error in " + "Get" + " function");
        else
        {
          dr.Close();
          return true;
        }
      }

      /// <summary>
      /// Filtered version of GetLast. The condition and column name are inserted as raw SQL text.
      /// </summary>
      public bool GetLast(string colName, string sqlCondition, out ClsShip_items lastRecord)
      {
        lastRecord = null;
        SqlDataReader dr;
        if (!sqlEngine.ReadData("SELECT * FROM [ship_items]" + " " + "WHERE " + sqlCondition + " " + "ORDER BY " + colName + " DESC", out dr))
          return false;
        else if (!GetRecord(dr, out lastRecord))
          throw new Exception("Error in " + "Get" + " function");
        else
        {
          dr.Close();
          return true;
        }
      }
      // Old Data class

      private OldData oldData = new OldData();

      /// <summary>
      /// The audit flags start as false, and ResetChangesFlags does not touch them.
      /// </summary>
      private bool audit_shi_ship_id = false;
      private bool audit_shi_item_id = false;
      private bool audit_shi_item_count = false;
      private bool audit_shi_item_cost = false;
      private bool audit_shi_item_sold = false;

    }

    #endregion
  }
}
