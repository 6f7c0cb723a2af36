/*
 * Holds the fields, change flags and row mapping for one web_user_cart_lists row. Each property
 * setter writes its df_ backing field and the oldData snapshot together. ucartl_w_user_id sets its
 * change flag on every assignment, the string and nullable properties set theirs only when the new
 * value differs from the snapshot, and ucartl_id sets none. GetRecord turns the next row of a
 * caller's open reader into a new object and then clears its flags with ResetChangesFlags.
 * DependanciesExist runs each SQL text in relationshipChecks until one of them finds a row.
 */
using System;
using Octopus;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

public static partial class ClsFenmevik
{
  //-------------------------------------------------------------
  // web_user_cart_lists class
  //-------------------------------------------------------------
  /// <summary>
  /// A class which represents the web_user_cart_lists table.
  /// </summary>
  [Serializable()]
  public partial class ClsWeb_user_cart_lists
  {
    // private data member representing old data
    private OldData oldData = new OldData();

    // Data members
    public ArrayList relationshipChecks = new ArrayList();
    /// <summary>
    /// Default SELECT for the table, which can be replaced through BasicQueryString.
    /// </summary>
    private string basicQueryString = "SELECT * FROM [web_user_cart_lists]";
    private long df_ucartl_id;
    private long df_ucartl_w_user_id;
    private string df_ucartl_cart_name;
    private Nullable<byte> df_ucartl_is_default;
    private string df_ucartl_notes;
    private Nullable<DateTime> df_ucartl_creation_date;
    private Nullable<byte> df_ucartl_status;

    //-------------------------------------------------------------
    // Constructors
    //-------------------------------------------------------------
    public ClsWeb_user_cart_lists() {}

    /// <summary>
    /// Sets only the id. Assigning ucartl_id never sets a change flag.
    /// </summary>
    public ClsWeb_user_cart_lists(long ucartl_id)
    { 
      this.ucartl_id = ucartl_id;
    }

    //-------------------------------------------------------------
    // check if dependencies exist
    //-------------------------------------------------------------
    public bool DependanciesExist(out bool dependancyExists)
    {
      // Starts as true and is changed only by the DataExists calls below.
      dependancyExists = true;
      try
      {
        // Each entry is SQL text passed to DataExists. The loop returns true at the first check
        // that finds a row, and returns false as soon as a check cannot be run.
        foreach(string relationshipCheck in relationshipChecks)
        {
          if (!sqlEngine.DataExists(relationshipCheck, out dependancyExists))
            return false;
          if (dependancyExists) return true;
        }
        return true;
      }
      catch (Exception ex)
      {
        if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
        if (ClsFenmevik.debugExceptionsMode) throw ex;
      }
      return false;
    }

    //-------------------------------------------------------------
    // Whene overridden, the output string will be as the name of the table
    //-------------------------------------------------------------
    public override string ToString()
    {
      // Returns the table name instead of the type name.
      return "web_user_cart_lists";
    }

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

    // change flag data members
    public bool ucartl_id_changed = false;
    /// <summary>
    /// One flag per column, set by the property setters and cleared by ResetChangesFlags.
    /// </summary>
    public bool ucartl_w_user_id_changed = false;
    public bool ucartl_cart_name_changed = false;
    public bool ucartl_is_default_changed = false;
    public bool ucartl_notes_changed = false;
    public bool ucartl_creation_date_changed = false;
    public bool ucartl_status_changed = false;

    //-------------------------------------------------------------
    // Class properties
    //-------------------------------------------------------------
    /// <summary>
    /// Web user cart list id
    /// </summary>
    public long ucartl_id
    {
      get
      {
            return df_ucartl_id;
      }
      set
      {
        // The id updates both the value and the snapshot, but it never sets ucartl_id_changed.
        df_ucartl_id = value;
			oldData.ucartl_id = value;
	  }
    }/// <summary>
    /// Web user id
    /// </summary>
    public long ucartl_w_user_id
    {
      get
      {
            return df_ucartl_w_user_id;
      }
      set
      {
        // Unlike the other columns, the flag is set on every assignment, even when the value is
        // the same.
        df_ucartl_w_user_id = value;
			oldData.ucartl_w_user_id = value;
			ucartl_w_user_id_changed = true;
	  }
    }/// <summary>
    /// Cart name
    /// </summary>
    public string ucartl_cart_name
    {
      get
      {
            return df_ucartl_cart_name;
      }
      set
      {
		// The new value is compared with the snapshot, not the backing field. Because the snapshot
		// is updated in the same step, setting "A" twice sets the flag only once.
		if(oldData.ucartl_cart_name != value)
		{
        df_ucartl_cart_name = value;
			oldData.ucartl_cart_name = value;
			ucartl_cart_name_changed = true;
		}
	  }
    }/// <summary>
    /// Is default list for the user
    /// </summary>
    public Nullable<byte> ucartl_is_default
    {
      get
      {
            return df_ucartl_is_default;
      }
      set
      {
		// Nullable comparison: null against 0 counts as a change, and null against null does not.
		if(oldData.ucartl_is_default != value)
		{
        df_ucartl_is_default = value;
			oldData.ucartl_is_default = value;
			ucartl_is_default_changed = true;
		}
	  }
    }/// <summary>
    /// Cart notes
    /// </summary>
    public string ucartl_notes
    {
      get
      {
            return df_ucartl_notes;
      }
      set
      {
		if(oldData.ucartl_notes != value)
		{
        df_ucartl_notes = value;
			oldData.ucartl_notes = value;
			ucartl_notes_changed = true;
		}
	  }
    }/// <summary>
    /// Creation date time
    /// </summary>
    public Nullable<DateTime> ucartl_creation_date
    {
      get
      {
            return df_ucartl_creation_date;
      }
      set
      {
		// A creation date that is equal to the snapshot, including null against null, leaves the
		// field and the flag untouched.
		if(oldData.ucartl_creation_date != value)
		{
        df_ucartl_creation_date = value;
			oldData.ucartl_creation_date = value;
			ucartl_creation_date_changed = true;
		}
	  }
    }/// <summary>
    /// Status
    /// </summary>
    public Nullable<byte> ucartl_status
    {
      get
      {
            return df_ucartl_status;
      }
      set
      {
		// Same compare-then-set rule as the other nullable columns.
		if(oldData.ucartl_status != value)
		{
        df_ucartl_status = value;
			oldData.ucartl_status = value;
			ucartl_status_changed = true;
		}
	  }
    }

    //-------------------------------------------------------------
    // Resets all the change flags in this class
    //-------------------------------------------------------------
    public void ResetChangesFlags()
    {
      ucartl_id_changed = false;
      ucartl_w_user_id_changed = false;
      ucartl_cart_name_changed = false;
      ucartl_is_default_changed = false;
      ucartl_notes_changed = false;
      ucartl_creation_date_changed = false;
      ucartl_status_changed = false;
    }

    /// <summary>
    /// Reads the next row from a reader that the caller opened and owns; the reader is not closed
    /// here. The instance this is called on is not changed, and the result is a new object.
    /// </summary>
    public bool GetRecord(SqlDataReader dr, out ClsWeb_user_cart_lists web_user_cart_lists)
    {
      web_user_cart_lists = new ClsWeb_user_cart_lists();
      try
      {
        // When the reader has no more rows, the method returns true with a null object.
        if (dr.Read())
        {
          // DBNull becomes 0 for both ids and null for the name, notes, flags and date.
          if (!Convert.IsDBNull(dr["ucartl_id"]))
          {
            web_user_cart_lists.ucartl_id = Convert.ToInt64(dr["ucartl_id"].ToString());
          }
          else
          {
            web_user_cart_lists.ucartl_id = 0;
          }
          web_user_cart_lists.oldData.ucartl_id = web_user_cart_lists.ucartl_id;
          if (!Convert.IsDBNull(dr["ucartl_w_user_id"]))
          {
            web_user_cart_lists.ucartl_w_user_id = Convert.ToInt64(dr["ucartl_w_user_id"].ToString());
          }
          else
          {
            web_user_cart_lists.ucartl_w_user_id = 0;
          }
          web_user_cart_lists.oldData.ucartl_w_user_id = web_user_cart_lists.ucartl_w_user_id;
          if (!Convert.IsDBNull(dr["ucartl_cart_name"]))
          {
            web_user_cart_lists.ucartl_cart_name = Convert.ToString(dr["ucartl_cart_name"].ToString());
          }
          else
          {
            web_user_cart_lists.ucartl_cart_name = null;
          }
          web_user_cart_lists.oldData.ucartl_cart_name = web_user_cart_lists.ucartl_cart_name;
          if (!Convert.IsDBNull(dr["ucartl_is_default"]))
          {
            web_user_cart_lists.ucartl_is_default = Convert.ToByte(dr["ucartl_is_default"].ToString());
          }
          else
          {
            web_user_cart_lists.ucartl_is_default = null;
          }
          web_user_cart_lists.oldData.ucartl_is_default = web_user_cart_lists.ucartl_is_default;
          if (!Convert.IsDBNull(dr["ucartl_notes"]))
          {
            web_user_cart_lists.ucartl_notes = Convert.ToString(dr["ucartl_notes"].ToString());
          }
          else
          {
            web_user_cart_lists.ucartl_notes = null;
          }
          web_user_cart_lists.oldData.ucartl_notes = web_user_cart_lists.ucartl_notes;
          if (!Convert.IsDBNull(dr["ucartl_creation_date"]))
          {
            web_user_cart_lists.ucartl_creation_date = Convert.ToDateTime(dr["ucartl_creation_date"].ToString());
          }
          else
          {
            web_user_cart_lists.ucartl_creation_date = null;
          }
          web_user_cart_lists.oldData.ucartl_creation_date = web_user_cart_lists.ucartl_creation_date;
          if (!Convert.IsDBNull(dr["ucartl_status"]))
          {
            web_user_cart_lists.ucartl_status = Convert.ToByte(dr["ucartl_status"].ToString());
          }
          else
          {
            web_user_cart_lists.ucartl_status = null;
          }
          web_user_cart_lists.oldData.ucartl_status = web_user_cart_lists.ucartl_status;
          // Clears the flags set by the setters while loading, so the returned object has nothing
          // pending.
          web_user_cart_lists.ResetChangesFlags();
        }
        else web_user_cart_lists = null;
        return true;
      }
      catch (Exception ex)
      {
        if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
        if (ClsFenmevik.debugExceptionsMode) throw ex;
      }
      // On an exception the object is null and false is returned.
      web_user_cart_lists = null;
      return false;
    }
  }
}
