/*
 * Builds and runs SQL for a titles table, and loads rows of a transactions table into
 * change-tracked objects. ClsTitles either runs an UPDATE directly or appends DELETE/UPDATE text
 * to a caller-owned pair of lists, transactions and parameters. These lists stay index-aligned, so
 * entry i of parameters holds the SqlParameter list for command i. Replication is requested only
 * when both the ClsTitles and the ClsFenmevik replicationActive flags are true. Loaders copy each
 * column into the property and into oldData, then clear the per-column *_changed flags, so a
 * freshly loaded object reports no edits. Errors show a message box under debugMode, are rethrown
 * under debugExceptionsMode, and otherwise become a false return.
 */
using System;

public static partial class ClsFenmevik

        {

 public partial class ClsTitles
  {

   /// <summary>
   /// Queues a DELETE for the row whose title_id equals df_title_id instead of executing it, so
   /// running the batch is left to the caller. Returns true once the command is queued, or false
   /// when an exception is caught and debugExceptionsMode is off.
   /// </summary>
   public bool DeleteSqlCommands(ref System.Collections.ArrayList transactions,
    ref System.Collections.ArrayList parameters)
    {
     // Prepare delete statement
     string deleteCommand = "DELETE FROM [titles] WHERE " +
      "title_id='" + df_title_id.ToString() + "' AND ";
     // The WHERE text is built as a run of "col='v' AND " terms and the final five characters ("
     // AND ") are cut, so title_id 7 gives DELETE FROM [titles] WHERE title_id='7'.
     deleteCommand = deleteCommand.Substring(0, deleteCommand.Length - 5);
            
     try
      {
       // The command and its parameter list are appended together so both lists keep the same
       // count; an empty ArrayList marks a command that needs no SqlParameters.
       transactions.Add(deleteCommand);
       // add empty parameters
       parameters.Add(new System.Collections.ArrayList());

                    // Inside ClsTitles the unqualified replicationActive is the class's own static
                    // flag, so replication needs both it and ClsFenmevik.replicationActive to be
                    // true; ReplicateSqlCommands receives the same lists by reference.
                    if (replicationActive)
                        if (ClsFenmevik.replicationActive)
                            ClsFenmevik.ReplicateSqlCommands(deleteCommand, ref transactions, ref parameters);

                    return true;
      }
     catch (Exception err)
      {
       // Error policy used by every method here: show the message when debugMode is set, rethrow
       // when debugExceptionsMode is set, otherwise report failure through the return value.
       if (debugMode)
        System.Windows.Forms.MessageBox.Show(err.Message);
       if (debugExceptionsMode)
        throw err;
       else
        return false;
      }
    }

        
   public bool Update()
    {
     // Prepare update statement
     string updateCommand = "UPDATE [titles] SET ";

     // Create parameters array if not exists.
     // We actually need only unlimited parameters (texts and images) so no sense to give
     // an initial size.
     System.Data.SqlClient.SqlParameter param;
     // Collects SqlParameters; its count later picks which NonQueryCommand overload runs and which
     // Replicate overload is used.
     System.Collections.ArrayList parameters = new System.Collections.ArrayList();

     try
      {
       // Accumulates "column=value," pieces; each ends with a comma, and the last one is trimmed
       // after all columns are added.
       string condition = "";

       if (title_id_changed)
        {
         if (df_title_id == null)
          condition += "title_id=null,";
         else
          condition += "title_id=N'" + df_title_id.ToString() + "',";
        }

       if (title_level_changed)
        {
         if (df_title_level == null)
          condition += "title_level=null,";
         else
          condition += "title_level=N'" + df_title_level.ToString() + "',";
        }

       if (title_name_changed)
        {
         if (df_title_name == null)
          condition += "title_name=null,";
         else
          {
           // title_name is sent as a SqlParameter instead of being pasted into the command text
           // like title_id and title_level, so its contents do not become part of the string.
           param = new System.Data.SqlClient.SqlParameter("@title_name", df_title_name);
           parameters.Add(param);
           condition += "title_name=@title_name,";
          }
        }


       // If no changes were made then do not build (or execute) the query.
       if (condition == "")
        return true;

       updateCommand += condition;

       // remove last coma.
       if (updateCommand[updateCommand.Length - 1] == ',')
        updateCommand = updateCommand.Substring(0, updateCommand.Length - 1);

       // Prepare a where statement
       string where = " WHERE ";
       where += "title_id='" + df_title_id.ToString() + "' AND ";
       where = where.Substring(0, where.Length - 5);
       // The WHERE clause uses the current df_title_id, which is the same value just written into
       // the SET list when title_id itself changed, not the value held in oldData.
       updateCommand += where;

            
       // execute command
       if (parameters.Count == 0)
        {
         // A false result from the engine is turned into an exception so control reaches the catch
         // block, skipping the oldData copy and flag reset below.
         if (!sqlEngine.NonQueryCommand(updateCommand))
          throw new Exception("Error in Update function");
        }
       else
        {
         if (!sqlEngine.NonQueryCommand(updateCommand, parameters))
          throw new Exception("Error in Update function");
        }
       
       // Only after the command succeeded does oldData take the current values and the flags get
       // cleared, so a second Update with no further edits builds an empty condition and returns
       // true at once.
       oldData.title_id = title_id;
       oldData.title_level = title_level;
       oldData.title_name = title_name;
       this.ResetChangesFlags();
       // Replication is requested only after the local write succeeded, with the parameter list
       // passed only when title_name was sent as a parameter.
       if (replicationActive)
           if (ClsFenmevik.replicationActive)
               if (parameters.Count == 0)
                   ClsFenmevik.Replicate(updateCommand);
               else
                   ClsFenmevik.Replicate(updateCommand, parameters);
       
       return true;
      }
     catch (Exception err)
      {
       if (debugMode)
        System.Windows.Forms.MessageBox.Show(err.Message);
       if (debugExceptionsMode)
        throw err;
       else
        return false;
      }
    }

   /// <summary>
   /// Builds the same UPDATE as Update but appends the text to transactions and its parameter list
   /// to parameters, leaving execution to the caller. Both lists grow by exactly one entry
   /// together; an unchanged object adds nothing to either and returns true.
   /// </summary>
   public bool UpdateSqlCommands(ref System.Collections.ArrayList transactions,
    ref System.Collections.ArrayList parameters)
    {
     // Prepare update statement
     string updateCommand = "UPDATE [titles] SET ";

     // Create parameters array if not exists.
     // We actually need only unlimited parameters (texts and images) so no sense to give
     // an initial size.
     System.Data.SqlClient.SqlParameter param;
     // Parameter list for this single command; it is appended to parameters even when empty, so
     // command i always pairs with parameters entry i.
     System.Collections.ArrayList param_for_transaction = new System.Collections.ArrayList();

     try
      {
       string condition = "";

       if (title_id_changed)
        {
         if (df_title_id == null)
          condition += "title_id=null,";
         else
          condition += "title_id=N'" + df_title_id.ToString() + "',";
        }

       if (title_level_changed)
        {
         if (df_title_level == null)
          condition += "title_level=null,";
         else
          condition += "title_level=N'" + df_title_level.ToString() + "',";
        }

       if (title_name_changed)
        {
         if (df_title_name == null)
          condition += "title_name=null,";
         else
          {
           param = new System.Data.SqlClient.SqlParameter("@title_name", df_title_name);
           param_for_transaction.Add(param);
           condition += "title_name=@title_name,";
          }
        }


       // If no changes were made then do not build (or execute) the query.
       if (condition == "")
        return true;

       updateCommand += condition;

       // remove last coma.
       if (updateCommand[updateCommand.Length - 1] == ',')
        updateCommand = updateCommand.Substring(0, updateCommand.Length - 1);


       // Prepare a where statement
       string where = " WHERE ";
       where += "title_id='" + df_title_id.ToString() + "' AND ";
       where = where.Substring(0, where.Length - 5);
       updateCommand += where;

            
       transactions.Add(updateCommand);
       // add parameters
       parameters.Add(param_for_transaction);

       // oldData and the change flags are updated when the command is queued, before the caller
       // has run it, so a later call on the same object will not queue these columns again.
       oldData.title_id = title_id;
       oldData.title_level = title_level;
       oldData.title_name = title_name;
       this.ResetChangesFlags();
       // The overload without a parameter list is chosen when title_name was not parameterized;
       // both overloads receive the caller's lists by reference.
       if (replicationActive)
           if (ClsFenmevik.replicationActive)
               if (param_for_transaction.Count == 0)
                   ClsFenmevik.ReplicateSqlCommands(updateCommand, ref transactions, ref parameters);
               else
                   ClsFenmevik.ReplicateSqlCommands(updateCommand, param_for_transaction, ref transactions, ref parameters);
       
       return true;
      }
     catch (Exception err)
      {
       if (debugMode)
        System.Windows.Forms.MessageBox.Show(err.Message);
       if (debugExceptionsMode)
        throw err;
       else
        return false;
      }
    }
   /// <summary>
   /// Per-class switch checked together with ClsFenmevik.replicationActive; setting either one to
   /// false stops replication of titles commands.
   /// </summary>
   public static bool replicationActive = true;
   /// <summary>
   /// Column names of the titles table, returned as constant strings by read-only properties.
   /// </summary>
   public static class Column_Names
    {
     public static String title_id
      {
       get { return "title_id";  }
      }


     public static String title_level
      {
       get { return "title_level";  }
      }


     public static String title_name
      {
       get { return "title_name";  }
      }
    }
   /// <summary>
   /// Static loaders that turn [titles] rows into ClsTitles objects whose oldData equals the loaded
   /// values and whose change flags are cleared.
   /// </summary>
   public static class Functions
    {
     /// <summary>
     /// Loads the first row matching condition into a new ClsTitles. condition is appended verbatim
     /// after WHERE, so it must be a complete predicate such as title_id=5. Returns true with
     /// titles set to null when no row matches, and false with titles null after a handled
     /// exception.
     /// </summary>
     public static bool GetRecord(string condition, out ClsTitles titles)
      {
       titles = new ClsTitles();

       // Prepare Get statement
       string getCommand = "SELECT * FROM [titles]";
       // Where condition
       getCommand += " WHERE " + condition;


       // Open a database connection and get all requested data
       GenericDBEngine.SqlEngine dbEngine;

       System.Data.SqlClient.SqlDataReader dr;


       try
        {
         // Creates its own engine from connectionString, unlike GetRecords and GetAll, which use
         // the shared sqlEngine.
         dbEngine = new GenericDBEngine.SqlEngine(connectionString);

         if (!dbEngine.ReadData(getCommand, out dr))
          throw new Exception("Error in Get function");

         // Only the first row is read; further matching rows are ignored.
         if (dr.Read())
          {
           // load general data
           if (!Convert.IsDBNull(dr["title_id"]))
            titles.title_id = Convert.ToInt32(dr["title_id"].ToString());
           else
            titles.title_id = 0;
           // Storing the loaded value in oldData as well makes later comparisons treat it as
           // unchanged.
           titles.oldData.title_id = titles.title_id;


           if (!Convert.IsDBNull(dr["title_level"]))
            titles.title_level = Convert.ToInt32(dr["title_level"].ToString());
           else
            titles.title_level = null;
           titles.oldData.title_level = titles.title_level;


           if (!Convert.IsDBNull(dr["title_name"]))
            titles.title_name = Convert.ToString(dr["title_name"].ToString());
           else
            titles.title_name = null;
           titles.oldData.title_name = titles.title_name;

           // The property assignments above may have raised change flags; clearing them means a
           // following Update on this object sends nothing until a property is edited.
           titles.ResetChangesFlags();
          }
         else
          titles = null;

         dr.Close();

         return true;
        }
       catch (Exception err)
        {
         if (debugMode)
          System.Windows.Forms.MessageBox.Show(err.Message);
         if (debugExceptionsMode)
          throw err;
        }

       // Reached only when the exception was handled without a rethrow; the partly filled object
       // is dropped.
       titles = null;
       return false;
      }

     /// <summary>
     /// Loads every row matching condition through the shared sqlEngine, each as its own ClsTitles
     /// with oldData filled and flags cleared. No match yields an empty list and true. After a
     /// handled exception the method returns false, and the list keeps the records added before the
     /// failure.
     /// </summary>
     public static bool GetRecords(string condition, out System.Collections.ArrayList titlesRecords)
      {
       // Initialize titlesRecords as an empty list
       titlesRecords = new System.Collections.ArrayList();

       // Crate the temporary titles for load the records
       ClsTitles temp_titles;

       // Prepare Get statement
       string getCommand = "SELECT * FROM [titles]";
       // Add where condition
       getCommand += " WHERE " + condition;

       System.Data.SqlClient.SqlDataReader dr;

       try
        {

         if (!sqlEngine.ReadData(getCommand, out dr))
          throw new Exception("Error in Get function");

         while (dr.Read())
          {
           // A fresh object is created per row, so each list entry is independent of the others.
           temp_titles = new ClsTitles();

           // load general data
           if (!Convert.IsDBNull(dr["title_id"]))
            temp_titles.title_id = Convert.ToInt32(dr["title_id"].ToString());
           else
            temp_titles.title_id = 0;
           temp_titles.oldData.title_id = temp_titles.title_id;


           if (!Convert.IsDBNull(dr["title_level"]))
            temp_titles.title_level = Convert.ToInt32(dr["title_level"].ToString());
           else
            temp_titles.title_level = null;
           temp_titles.oldData.title_level = temp_titles.title_level;


           if (!Convert.IsDBNull(dr["title_name"]))
            temp_titles.title_name = Convert.ToString(dr["title_name"].ToString());
           else
            temp_titles.title_name = null;
           temp_titles.oldData.title_name = temp_titles.title_name;

           temp_titles.ResetChangesFlags();

           titlesRecords.Add(temp_titles);
          }

         dr.Close();

         return true;
        }
       catch (Exception err)
        {
         if (debugMode)
          System.Windows.Forms.MessageBox.Show(err.Message);
         if (debugExceptionsMode)
          throw err;
        }

       return false;
      }
     /// <summary>
     /// Works like GetRecords but with no WHERE clause, so every row of [titles] is returned; an
     /// empty table gives an empty list and true.
     /// </summary>
     public static bool GetAll(out System.Collections.ArrayList titlesRecords)
      {
       // Initialize titlesRecords as an empty list
       titlesRecords = new System.Collections.ArrayList();

       // Crate the temporary titles for load the records
       ClsTitles temp_titles;

       // Prepare Get statement
       string getCommand = "SELECT * FROM [titles]";

       System.Data.SqlClient.SqlDataReader dr;

       try
        {

         if (!sqlEngine.ReadData(getCommand, out dr))
          throw new Exception("Error in Get function");

         while (dr.Read())
          {
           temp_titles = new ClsTitles();

           // load general data
           if (!Convert.IsDBNull(dr["title_id"]))
            temp_titles.title_id = Convert.ToInt32(dr["title_id"].ToString());
           else
            temp_titles.title_id = 0;
           temp_titles.oldData.title_id = temp_titles.title_id;


           if (!Convert.IsDBNull(dr["title_level"]))
            temp_titles.title_level = Convert.ToInt32(dr["title_level"].ToString());
           else
            temp_titles.title_level = null;
           temp_titles.oldData.title_level = temp_titles.title_level;


           if (!Convert.IsDBNull(dr["title_name"]))
            temp_titles.title_name = Convert.ToString(dr["title_name"].ToString());
           else
            temp_titles.title_name = null;
           temp_titles.oldData.title_name = temp_titles.title_name;

           temp_titles.ResetChangesFlags();
           titlesRecords.Add(temp_titles);
          }

         dr.Close();

         if (titlesRecords.Count == 0)
          temp_titles = null;

         return true;
        }
       catch (Exception err)
        {
         if (debugMode)
          System.Windows.Forms.MessageBox.Show(err.Message);
         if (debugExceptionsMode)
          throw err;
        }

       return false;
      }
    }
  }
    
        
        [System.SerializableAttribute()]
        
 public partial class ClsTransactions
  {
   /// <summary>
   /// Query texts that DependanciesExist passes one by one to sqlEngine.DataExists; the list starts
   /// empty.
   /// </summary>
   public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();

#pragma warning disable 169
   private string basicQueryString = "SELECT * FROM [transactions]";
#pragma warning restore 169

   /// <summary>
   /// Holds the last assigned value of each column. Every setter writes it alongside the df_ field,
   /// and the value-comparing setters read it to skip assignments that change nothing.
   /// </summary>
   private OldData oldData = new OldData();
    private long df_id;
    private System.Drawing.Image df_image;

    private System.DateTime df_date;
    private string df_trans;
    private byte df_state;

    private System.DateTime df_serverDate;
    private short df_br_id;
    private string df_failureMsg;
    /// <summary>
    /// Public change flags, one per column, raised by the property setters and cleared together by
    /// ResetChangesFlags.
    /// </summary>
    public bool id_changed=false;
    public bool image_changed=false;
    public bool date_changed=false;
    public bool trans_changed=false;
    public bool state_changed=false;
    public bool serverDate_changed=false;
    public bool br_id_changed=false;
    public bool failureMsg_changed=false;

   public ClsTransactions()
    {
    }

    /// <summary>
    /// Assigning through the id property raises id_changed, so an object built this way starts with
    /// that flag set.
    /// </summary>
    public ClsTransactions(long id)
     {
      this.id = id;
     }
    
    /// <summary>
    /// Runs each query in relationshipChecks in order and stops at the first one that reports data.
    /// Returns false when an engine call fails or an exception is handled, true otherwise.
    /// dependancyExists starts as true, so an empty relationshipChecks list returns true and
    /// reports a dependency; when every check reports none, it holds the last result, false.
    /// </summary>
    public bool DependanciesExist(out bool dependancyExists)
     {
      dependancyExists = true;

      try
       {
        foreach (string relationshipCheck in relationshipChecks)
         {
          // A failing DataExists call ends the scan with false; dependancyExists then holds
          // whatever the engine wrote to it.
          if (!sqlEngine.DataExists(relationshipCheck, out dependancyExists))
           return false;

          // One existing dependency is enough, so the remaining checks are skipped.
          if (dependancyExists)
           return true;
         }

        return true;
       }
      catch (Exception err)
       {
        if (debugMode)
         System.Windows.Forms.MessageBox.Show(err.Message);
        if (debugExceptionsMode)
         throw err;
       }

      return false;
     }

      /// <summary>
      /// Returns the table name rather than any field values.
      /// </summary>
      public override string ToString()
        {
            return "transactions";
        }


      public string BasicQueryString
       {
        set {this.basicQueryString = value;}
        get { return this.basicQueryString; }
       }
      
    
      /// <summary>
      /// id, state and br_id always store the value and raise their flag, even when it equals the
      /// current one.
      /// </summary>
      public long id
      {
            set
            {
             df_id = value;
             oldData.id = value;

             this.id_changed = true;
                }
            get
            { 
              return df_id;
            }
        }

       /// <summary>
       /// Compares with oldData.image by reference, because Image does not overload equality.
       /// Assigning the same object again raises no flag, while a separate but identical image
       /// does.
       /// </summary>
       public System.Drawing.Image image
    {
      set
        {
         if (oldData.image != value)
          {
           df_image = value;
           oldData.image = value;

           this.image_changed = true;
          }
      }
      get
        {
          return df_image;
        }
    }

      /// <summary>
      /// DateTime is compared by value, so reassigning the same date leaves date_changed as it was.
      /// </summary>
      public System.DateTime date
      {
      set
        {
         if (oldData.date != value)
          {
           df_date = value;
           oldData.date = value;

           this.date_changed = true;
          }
      }
      get
        {
          return df_date;
        }
    }

      /// <summary>
      /// Strings compare by value, so setting identical text, or null over null, does not raise
      /// trans_changed.
      /// </summary>
      public string trans
      {
       set
       {
        if(oldData.trans != value)
        {
         df_trans = value;
         oldData.trans = value;

         this.trans_changed = true;
        }
       }
       get
       {
        return df_trans;
       }
    }

      public byte state
      {
            set
            {
             df_state = value;
             oldData.state = value;

             this.state_changed = true;
                }
            get
            { 
              return df_state;
            }
        }

      public System.DateTime serverDate
      {
      set
        {
         if (oldData.serverDate != value)
          {
           df_serverDate = value;
           oldData.serverDate = value;

           this.serverDate_changed = true;
          }
      }
      get
        {
          return df_serverDate;
        }
    }

      public short br_id
      {
            set
            {
             df_br_id = value;
             oldData.br_id = value;

             this.br_id_changed = true;
                }
            get
            { 
              return df_br_id;
            }
        }

      /// <summary>
      /// As with trans, a value equal to the stored one leaves failureMsg_changed untouched.
      /// </summary>
      public string failureMsg
      {
       set
       {
        if(oldData.failureMsg != value)
        {
         df_failureMsg = value;
         oldData.failureMsg = value;

         this.failureMsg_changed = true;
        }
       }
       get
       {
        return df_failureMsg;
       }
    }

    
     #region ResetChangesFlags
     /// <summary>
     /// Clears all eight change flags without touching values or oldData; the loaders call it last
     /// so property assignments made while loading do not count as edits.
     /// </summary>
     public void ResetChangesFlags()
      {
       id_changed=false;
       image_changed=false;
       date_changed=false;
       trans_changed=false;
       state_changed=false;
       serverDate_changed=false;
       br_id_changed=false;
       failureMsg_changed=false;
              }
     #endregion

     #region Get
      /// <summary>
      /// Get transactions info
      /// </summary>
      /// <returns>true means success</returns>
        public bool GetRecord(System.Data.SqlClient.SqlDataReader dr, out ClsTransactions transactions)
        {
            // Reads one row from a reader the caller already opened. The reader is not closed
            // here, so closing it stays with the caller. No row gives null and true.
            transactions = new ClsTransactions();

            try
            {

                if (dr.Read())
                {

                    // load general data
                    if (!Convert.IsDBNull(dr["id"]))
                        transactions.id = Convert.ToInt64(dr["id"].ToString());
                    else
                        transactions.id = 0;
                    transactions.oldData.id = transactions.id;


                    // Image bytes are decoded into an Image; data that Image.FromStream rejects
                    // with ArgumentException loads as null instead of failing the whole record.
                    if (!Convert.IsDBNull(dr["image"]))
                    {
                        try
                        {
                            transactions.image = System.Drawing.Image.FromStream(
                             new System.IO.MemoryStream((byte[])dr["image"]));
                        }
                        catch (ArgumentException)  // if invalid image
                        {
                            transactions.image = null;
                            transactions.oldData.image = null; // set also to old data
                        }
                    }
                    else
                        transactions.image = null;
                    transactions.oldData.image = transactions.image;

                    // A null date becomes default(DateTime). The value passes through DateTime's
                    // default string form under the current culture, which drops fractions of a
                    // second.
                    if (!Convert.IsDBNull(dr["date"]))
                        transactions.date = Convert.ToDateTime(dr["date"].ToString());
                    else
                        transactions.date = default(System.DateTime);
                    transactions.oldData.date = transactions.date;

                    if (!Convert.IsDBNull(dr["trans"]))
                        transactions.trans = Convert.ToString(dr["trans"].ToString());
                    else
                        transactions.trans = null;
                    transactions.oldData.trans = transactions.trans;

                    // Null state and br_id become 0; values outside the byte or short range make
                    // Convert throw OverflowException, which ends in the catch block.
                    if (!Convert.IsDBNull(dr["state"]))
                        transactions.state = Convert.ToByte(dr["state"].ToString());
                    else
                        transactions.state = 0;
                    transactions.oldData.state = transactions.state;

                    if (!Convert.IsDBNull(dr["serverDate"]))
                        transactions.serverDate = Convert.ToDateTime(dr["serverDate"].ToString());
                    else
                        transactions.serverDate = default(System.DateTime);
                    transactions.oldData.serverDate = transactions.serverDate;

                    if (!Convert.IsDBNull(dr["br_id"]))
                        transactions.br_id = Convert.ToInt16(dr["br_id"].ToString());
                    else
                        transactions.br_id = 0;
                    transactions.oldData.br_id = transactions.br_id;

                    if (!Convert.IsDBNull(dr["failureMsg"]))
                        transactions.failureMsg = Convert.ToString(dr["failureMsg"].ToString());
                    else
                        transactions.failureMsg = null;
                    transactions.oldData.failureMsg = transactions.failureMsg;

                    // The property setters above raised change flags; clearing them marks the
                    // loaded object as unchanged.
                    transactions.ResetChangesFlags();
                }
                else
                    transactions = null;

                return true;
            }
            catch (Exception err)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(err.Message);
                if (debugExceptionsMode)
                    throw err;
            }

            transactions = null;
            return false;
        }


      /// <summary>
      /// Uses the same field mapping as the reader overload, but creates its own engine from
      /// connectionString and runs SELECT * with condition pasted after WHERE. condition must be a
      /// complete predicate such as id=42. Only the first row is used before the reader is closed.
      /// </summary>
      public bool GetRecord(string condition, out ClsTransactions transactions)
       {
        // Prepare Get statement
        string getCommand = "SELECT * FROM [transactions]";
        // Where condition
        getCommand += " WHERE " + condition;
        
        // Initialize to an empty object
        transactions = new ClsTransactions();

        // Open a database connection and get all requested data
        GenericDBEngine.SqlEngine dbEngine;

        System.Data.SqlClient.SqlDataReader dr;

        try
        {
            dbEngine = new GenericDBEngine.SqlEngine(connectionString);
            
            if (!dbEngine.ReadData(getCommand, out dr))
                throw new Exception("Error in Get function");

            if (dr.Read())
            {
                // load general data
                if (!Convert.IsDBNull(dr["id"]))
                    transactions.id = Convert.ToInt64(dr["id"].ToString());
                else
                    transactions.id = 0;
                transactions.oldData.id = transactions.id;


                if (!Convert.IsDBNull(dr["image"]))
                {
                    try
                    {
                        transactions.image = System.Drawing.Image.FromStream(
                         new System.IO.MemoryStream((byte[])dr["image"]));
                    }
                    catch (ArgumentException)  // if invalid image
                    {
                        transactions.image = null;
                        transactions.oldData.image = null; // set also to old data
                    }
                }
                else
                    transactions.image = null;
                transactions.oldData.image = transactions.image;


                if (!Convert.IsDBNull(dr["date"]))
                    transactions.date = Convert.ToDateTime(dr["date"].ToString());
                else
                    transactions.date = default(System.DateTime);
                transactions.oldData.date = transactions.date;


                if (!Convert.IsDBNull(dr["trans"]))
                    transactions.trans = Convert.ToString(dr["trans"].ToString());
                else
                    transactions.trans = null;
                transactions.oldData.trans = transactions.trans;


                if (!Convert.IsDBNull(dr["state"]))
                    transactions.state = Convert.ToByte(dr["state"].ToString());
                else
                    transactions.state = 0;
                transactions.oldData.state = transactions.state;


                if (!Convert.IsDBNull(dr["serverDate"]))
                    transactions.serverDate = Convert.ToDateTime(dr["serverDate"].ToString());
                else
                    transactions.serverDate = default(System.DateTime);
                transactions.oldData.serverDate = transactions.serverDate;


                if (!Convert.IsDBNull(dr["br_id"]))
                    transactions.br_id = Convert.ToInt16(dr["br_id"].ToString());
                else
                    transactions.br_id = 0;
                transactions.oldData.br_id = transactions.br_id;


                if (!Convert.IsDBNull(dr["failureMsg"]))
                    transactions.failureMsg = Convert.ToString(dr["failureMsg"].ToString());
                else
                    transactions.failureMsg = null;
                transactions.oldData.failureMsg = transactions.failureMsg;

                transactions.ResetChangesFlags();
            }
            else
                transactions = null;
            dr.Close();
            return true;
        }
        catch (Exception err)
        {
            if (debugMode)
                System.Windows.Forms.MessageBox.Show(err.Message);
            if (debugExceptionsMode)
                throw err;
        }

        transactions = null;
        return false;
    }


        /// <summary>
        /// Reloads this object from the row whose id equals df_id, using the same term-joining
        /// pattern, so id 42 gives SELECT * FROM [transactions] WHERE id='42'. A missing row raises
        /// "Record not found", which reaches the catch block and returns false unless
        /// debugExceptionsMode rethrows it.
        /// </summary>
        public bool GetRecord()
        {
            // Prepare a where statement
            string where = " WHERE ";
            where += "id='" + df_id.ToString() + "' AND ";
            where = where.Substring(0, where.Length - 5);
            // Prepare Get statement
            string getCommand = "SELECT * FROM [transactions]" + where;

            // Open a database connection and get all requested data
            GenericDBEngine.SqlEngine dbEngine;

            System.Data.SqlClient.SqlDataReader dr;


            try
            {
                // Reads ClsFenmevik.connectionString explicitly and creates a new engine on each
                // call.
                dbEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);

                if (!dbEngine.ReadData(getCommand, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    // load general data
                    if (!Convert.IsDBNull(dr["id"]))
                        this.id = Convert.ToInt64(dr["id"].ToString());
                    else
                        this.id = 0;
                    oldData.id = this.id;


                    if (!Convert.IsDBNull(dr["image"]))
                    {
                        try
                        {
                            this.image = System.Drawing.Image.FromStream(
                             new System.IO.MemoryStream((byte[])dr["image"]));
                        }
                        catch (ArgumentException)  // if invalid image
                        {
                            this.image = null;
                            oldData.image = null; // set also to old data
                        }
                    }
                    else
                        this.image = null;
                    oldData.image = this.image;


                    if (!Convert.IsDBNull(dr["date"]))
                        this.date = Convert.ToDateTime(dr["date"].ToString());
                    else
                        this.date = default(System.DateTime);
                    oldData.date = this.date;


                    if (!Convert.IsDBNull(dr["trans"]))
                        this.trans = Convert.ToString(dr["trans"].ToString());
                    else
                        this.trans = null;
                    oldData.trans = this.trans;


                    if (!Convert.IsDBNull(dr["state"]))
                        this.state = Convert.ToByte(dr["state"].ToString());
                    else
                        this.state = 0;
                    oldData.state = this.state;


                    if (!Convert.IsDBNull(dr["serverDate"]))
                        this.serverDate = Convert.ToDateTime(dr["serverDate"].ToString());
                    else
                        this.serverDate = default(System.DateTime);
                    oldData.serverDate = this.serverDate;


                    if (!Convert.IsDBNull(dr["br_id"]))
                        this.br_id = Convert.ToInt16(dr["br_id"].ToString());
                    else
                        this.br_id = 0;
                    oldData.br_id = this.br_id;


                    if (!Convert.IsDBNull(dr["failureMsg"]))
                        this.failureMsg = Convert.ToString(dr["failureMsg"].ToString());
                    else
                        this.failureMsg = null;
                    oldData.failureMsg = this.failureMsg;

                    ResetChangesFlags();
                }
                else
                {
                    // The reader is closed before throwing because the catch block does not close
                    // it.
                    dr.Close();
                    throw new Exception("Record not found");
                }

                dr.Close();
                return true;
            }
            catch (Exception err)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(err.Message);
                if (debugExceptionsMode)
                    throw err;
            }

            return false;
        }

        /// <summary>
        /// Loads the row for df_id into a new object instead of this one, leaving this object's
        /// values and flags as they were. No row gives null and true; a handled exception gives
        /// null and false.
        /// </summary>
        public bool GetRecord(out ClsTransactions transactions)
        {
            // Prepare a where statement
            string where = " WHERE ";
            where += "id='" + df_id.ToString() + "' AND ";
            where = where.Substring(0, where.Length - 5);
            // Prepare Get statement
            string getCommand = "SELECT * FROM [transactions]" + where;

            // Initialize loaded info object
            transactions = new ClsTransactions(df_id);

            // Open a database connection and get all requested data
            GenericDBEngine.SqlEngine dbEngine;

            System.Data.SqlClient.SqlDataReader dr;

            try
            {
                dbEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);

                if (!dbEngine.ReadData(getCommand, out dr))
                    throw new Exception("Error in Get function");

                // The constructor raised id_changed on the new object; the ResetChangesFlags call
                // at the end of this branch clears it along with the rest.
                if (dr.Read())
                {
                    // load general data
                    if (!Convert.IsDBNull(dr["id"]))
                        transactions.id = Convert.ToInt64(dr["id"].ToString());
                    else
                        transactions.id = 0;
                    transactions.oldData.id = transactions.id;


                    if (!Convert.IsDBNull(dr["image"]))
                    {
                        try
                        {
                            transactions.image = System.Drawing.Image.FromStream(
                             new System.IO.MemoryStream((byte[])dr["image"]));
                        }
                        catch (ArgumentException)  // if invalid image
                        {
                            transactions.image = null;
                            transactions.oldData.image = null; // set also to old data
                        }
                    }
                    else
                        transactions.image = null;
                    transactions.oldData.image = transactions.image;


                    if (!Convert.IsDBNull(dr["date"]))
                        transactions.date = Convert.ToDateTime(dr["date"].ToString());
                    else
                        transactions.date = default(System.DateTime);
                    transactions.oldData.date = transactions.date;


                    if (!Convert.IsDBNull(dr["trans"]))
                        transactions.trans = Convert.ToString(dr["trans"].ToString());
                    else
                        transactions.trans = null;
                    transactions.oldData.trans = transactions.trans;


                    if (!Convert.IsDBNull(dr["state"]))
                        transactions.state = Convert.ToByte(dr["state"].ToString());
                    else
                        transactions.state = 0;
                    transactions.oldData.state = transactions.state;


                    if (!Convert.IsDBNull(dr["serverDate"]))
                        transactions.serverDate = Convert.ToDateTime(dr["serverDate"].ToString());
                    else
                        transactions.serverDate = default(System.DateTime);
                    transactions.oldData.serverDate = transactions.serverDate;


                    if (!Convert.IsDBNull(dr["br_id"]))
                        transactions.br_id = Convert.ToInt16(dr["br_id"].ToString());
                    else
                        transactions.br_id = 0;
                    transactions.oldData.br_id = transactions.br_id;


                    if (!Convert.IsDBNull(dr["failureMsg"]))
                        transactions.failureMsg = Convert.ToString(dr["failureMsg"].ToString());
                    else
                        transactions.failureMsg = null;
                    transactions.oldData.failureMsg = transactions.failureMsg;

                    transactions.ResetChangesFlags();
                }
                else
                {
                    transactions = null;
                }

                dr.Close();
                return true;
            }
            catch (Exception err)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(err.Message);
                if (debugExceptionsMode)
                    throw err;
            }

            transactions = null;
            return false;
        }

      /// <summary>
      /// Loads every row matching condition through the shared sqlEngine, one new ClsTransactions
      /// per row with oldData filled and flags cleared. No match gives an empty list and true.
      /// After a handled exception the method returns false, and the list keeps the rows read
      /// before the failure.
      /// </summary>
      public bool GetRecords(string condition, out System.Collections.ArrayList transactionsRecords)
       {
        // Initialize transactionsRecords as an empty list
        transactionsRecords=new System.Collections.ArrayList();

        // Crate the temporary transactions for load the records
        ClsTransactions temp_transactions;

        // Prepare Get statement
        string getCommand = "SELECT * FROM [transactions]";
        // Add where condition
        getCommand += " WHERE " + condition;

        System.Data.SqlClient.SqlDataReader dr;

        try
        {

            if (!sqlEngine.ReadData(getCommand, out dr))
                throw new Exception("Error in Get function");

            while (dr.Read()) 
            {
                temp_transactions = new ClsTransactions();

                // load general data
                if (!Convert.IsDBNull(dr["id"]))
                    temp_transactions.id = Convert.ToInt64(dr["id"].ToString());
                else
                    temp_transactions.id = 0;
                temp_transactions.oldData.id = temp_transactions.id;


                // Each row gets the same invalid-image fallback, so one undecodable picture does
                // not stop the loop.
                if (!Convert.IsDBNull(dr["image"]))
                {
                    try
                    {
                        temp_transactions.image = System.Drawing.Image.FromStream(
                         new System.IO.MemoryStream((byte[])dr["image"]));
                    }
                    catch (ArgumentException)  // if invalid image
                    {
                        temp_transactions.image = null;
                        temp_transactions.oldData.image = null; // set also to old data
                    }
                }
                else
                    temp_transactions.image = null;
                temp_transactions.oldData.image = temp_transactions.image;


                if (!Convert.IsDBNull(dr["date"]))
                    temp_transactions.date = Convert.ToDateTime(dr["date"].ToString());
                else
                    temp_transactions.date = default(System.DateTime);
                temp_transactions.oldData.date = temp_transactions.date;


                if (!Convert.IsDBNull(dr["trans"]))
                    temp_transactions.trans = Convert.ToString(dr["trans"].ToString());
                else
                    temp_transactions.trans = null;
                temp_transactions.oldData.trans = temp_transactions.trans;


                if (!Convert.IsDBNull(dr["state"]))
                    temp_transactions.state = Convert.ToByte(dr["state"].ToString());
                else
                    temp_transactions.state = 0;
                temp_transactions.oldData.state = temp_transactions.state;


                if (!Convert.IsDBNull(dr["serverDate"]))
                    temp_transactions.serverDate = Convert.ToDateTime(dr["serverDate"].ToString());
                else
                    temp_transactions.serverDate = default(System.DateTime);
                temp_transactions.oldData.serverDate = temp_transactions.serverDate;


                if (!Convert.IsDBNull(dr["br_id"]))
                    temp_transactions.br_id = Convert.ToInt16(dr["br_id"].ToString());
                else
                    temp_transactions.br_id = 0;
                temp_transactions.oldData.br_id = temp_transactions.br_id;


                if (!Convert.IsDBNull(dr["failureMsg"]))
                    temp_transactions.failureMsg = Convert.ToString(dr["failureMsg"].ToString());
                else
                    temp_transactions.failureMsg = null;
                temp_transactions.oldData.failureMsg = temp_transactions.failureMsg;

                temp_transactions.ResetChangesFlags();

                transactionsRecords.Add( temp_transactions );
            }

            dr.Close();
            return true;
        }
        catch (Exception err)
        {
            if (debugMode)
                System.Windows.Forms.MessageBox.Show(err.Message);
            if (debugExceptionsMode)
                throw err;
        }

        return false;
    }
  }
#endregion
  }
