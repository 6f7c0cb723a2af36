/*
 * Holds the state and read operations of ClsGroup_item, a row of the Group_item table keyed by the
 * pair Gr_Id and Gri_Id, with a Gri_Count value. Property setters keep the df_ fields, the oldData
 * copy and a per-column changed flag in step. Each loader assigns through those setters and then
 * calls ResetChangesFlags. The GetRecord overloads read one row by a raw condition, by the
 * instance's own key, or from a reader the caller supplies, and GetNext, GetPrevious, GetFirst and
 * GetLast build ordered queries and delegate to them. Multi-row reads return ArrayLists, and
 * caught errors follow the debugMode and debugExceptionsMode flags.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using GenericDBEngine;
namespace AlnoVex
{
  public static partial class ClsValdaren_db1
  {
	public partial class ClsGroup_item
	{
	/// <summary>
	/// Backing fields for the properties. GetRecord() and GetRecord(out) read the two key fields
	/// directly to build their WHERE clause.
	/// </summary>
	private long df_Gr_Id;
	private long df_Gri_Id;
	private int df_Gri_Count;


	private string basicQueryString="SELECT * FROM [Group_item]";
	/// <summary>
	/// Each entry is a string passed to sqlEngine.DataExists by DependanciesExist.
	/// </summary>
	public ArrayList relationshipChecks=new ArrayList();

	/// <summary>
	/// Set to true by the matching property setter and cleared by ResetChangesFlags.
	/// </summary>
	private bool Gr_Id_changed=false;
	private bool Gri_Id_changed=false;
	private bool Gri_Count_changed=false;
	private bool audit_Gr_Id=false;
	private bool audit_Gri_Id=false;
	private bool audit_Gri_Count=false;
	/// <summary>
	/// Mirrors the last value assigned to each property, because every setter writes here as well
	/// as to its df_ field.
	/// </summary>
	private OldData oldData=new OldData();

	public ClsGroup_item()
	{
	}
	/// <summary>
	/// Assigns through the setters, so both key changed flags start out true.
	/// </summary>
	public ClsGroup_item(long Gr_Id,long Gri_Id)
	{
	  this.Gr_Id=Gr_Id;
	  this.Gri_Id=Gri_Id;
	}

	/// <summary>
	/// Runs the relationshipChecks in list order and stops at the first check that finds data,
	/// returning true with dependancyExists true. A check whose DataExists call returns false makes
	/// the method return false at once. When every check finds nothing, the result is true and
	/// dependancyExists holds the last check's false.
	/// </summary>
	public bool DependanciesExist(out bool dependancyExists)
	{
	  dependancyExists=true;
	  try
	  {
	    foreach (string parameter in relationshipChecks)
	    {
	      if (!sqlEngine.DataExists(parameter, out dependancyExists))
		return false;
	      if (dependancyExists)
		return true;
	    }
	    return true;
	  }
	  catch(Exception ee)
	  {
	    if(debugMode)    MessageBox.Show(ee.Message);
	    if(debugExceptionsMode) throw ee;
	  }
	  return false;
	}
	public override string ToString()
	{
	  return "Group_item";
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
	/// <summary>
	/// Setting a value writes df_Gr_Id and oldData.Gr_Id together and sets Gr_Id_changed. Gri_Id
	/// and Gri_Count below follow the same pattern.
	/// </summary>
	public long Gr_Id
	{
	  set
	  {
	    df_Gr_Id = value;
	    oldData.Gr_Id = value;
	    Gr_Id_changed = true;
	  }
	  get
	  {
	    return df_Gr_Id;
	  }
	}
	public long Gri_Id
	{
	  set
	  {
	    df_Gri_Id = value;
	    oldData.Gri_Id = value;
	    Gri_Id_changed = true;
	  }
	  get
	  {
	    return df_Gri_Id;
	  }
	}
	public int Gri_Count
	{
	  set
	  {
	    df_Gri_Count = value;
	    oldData.Gri_Count = value;
	    Gri_Count_changed = true;
	  }
	  get
	  {
	    return df_Gri_Count;
	  }
	}
	/// <summary>
	/// Clears only the three changed flags and leaves the audit flags and oldData as they are.
	/// </summary>
	public void ResetChangesFlags()
	{
	  Gr_Id_changed=false;
	  Gri_Id_changed=false;
	  Gri_Count_changed=false;
	}
	/// <summary>
	/// Reads the next row from a reader that the caller owns and leaves it open, so the caller must
	/// close it, as GetFirst and GetLast do. A result of true with null means the reader had no
	/// further row.
	/// </summary>
	public bool GetRecord(SqlDataReader dr, out ClsGroup_item Group_item)
	{
	  Group_item=new ClsGroup_item();
	  try
	  {
	    if (dr.Read())
	    {
	// DBNull maps to 0 for all three columns. Other values go through their string form, so a
	// stored 7 becomes "7" and then 7L.
	if(!System.Convert.IsDBNull(dr["Gr_Id"]))
	{
	  Group_item.Gr_Id=System.Convert.ToInt64(dr["Gr_Id"].ToString());
	}
	else
	  Group_item.Gr_Id=0;
	  Group_item.oldData.Gr_Id=Group_item.Gr_Id;
	if(!System.Convert.IsDBNull(dr["Gri_Id"]))
	{
	  Group_item.Gri_Id=System.Convert.ToInt64(dr["Gri_Id"].ToString());
	}
	else
	  Group_item.Gri_Id=0;
	  Group_item.oldData.Gri_Id=Group_item.Gri_Id;
	if(!System.Convert.IsDBNull(dr["Gri_Count"]))
	{
	  Group_item.Gri_Count=System.Convert.ToInt32(dr["Gri_Count"].ToString());
	}
	else
	  Group_item.Gri_Count=0;
	  Group_item.oldData.Gri_Count=Group_item.Gri_Count;
	      Group_item.ResetChangesFlags();
	    }
	    else
	      Group_item=null;
	    return true;
	  }
	  catch(Exception ee)
	  {
	    if(debugMode)    MessageBox.Show(ee.Message);
	    if(debugExceptionsMode) throw ee;
	  }
	  Group_item=null;
	  return false;
	}
	/// <summary>
	/// Loads the first row matching condition, which is appended verbatim after WHERE. The result
	/// is true with null when nothing matches and false after a caught error. GetNext and
	/// GetPrevious pass their built conditions through here.
	/// </summary>
	public bool GetRecord(string condition, out ClsGroup_item Group_item)
	{
	  string sqlQueryString="SELECT * FROM [Group_item]";
	  sqlQueryString+=" WHERE "+condition;
	  Group_item=new ClsGroup_item();
	  try
	  {
	    // Creates a SqlEngine for this call. GetRecords, GetAll, GetFirst and GetLast use the
	    // sqlEngine in scope instead.
	    SqlEngine sqlEngine=new SqlEngine(connectionString);
	    SqlDataReader sqlDataReader;
	    if(!sqlEngine.ReadData(sqlQueryString, out sqlDataReader))
	      throw new Exception("Error in Get function");
	    if (sqlDataReader.Read())
	    {
	if(!System.Convert.IsDBNull(sqlDataReader["Gr_Id"]))
	{
	  Group_item.Gr_Id=System.Convert.ToInt64(sqlDataReader["Gr_Id"].ToString());
	}
	else
	  Group_item.Gr_Id=0;
	  Group_item.oldData.Gr_Id=Group_item.Gr_Id;
	if(!System.Convert.IsDBNull(sqlDataReader["Gri_Id"]))
	{
	  Group_item.Gri_Id=System.Convert.ToInt64(sqlDataReader["Gri_Id"].ToString());
	}
	else
	  Group_item.Gri_Id=0;
	  Group_item.oldData.Gri_Id=Group_item.Gri_Id;
	if(!System.Convert.IsDBNull(sqlDataReader["Gri_Count"]))
	{
	  Group_item.Gri_Count=System.Convert.ToInt32(sqlDataReader["Gri_Count"].ToString());
	}
	else
	  Group_item.Gri_Count=0;
	  Group_item.oldData.Gri_Count=Group_item.Gri_Count;
	      Group_item.ResetChangesFlags();
	}
	    else
	      Group_item=null;
	    sqlDataReader.Close();
	    return true;
	  }
	  catch(Exception ee)
	  {
	    if(debugMode)    MessageBox.Show(ee.Message);
	    if(debugExceptionsMode) throw ee;
	  }
	  Group_item=null;
	  return false;
	}
	/// <summary>
	/// Reloads this instance from the row whose key matches df_Gr_Id and df_Gri_Id. Unlike the
	/// other overloads, a missing row counts as a failure: the reader is closed and "Record not
	/// found" is thrown into the inner catch, so the method returns false, or the exception
	/// propagates under debugExceptionsMode.
	/// </summary>
	public bool GetRecord()
	{
	  try
	  {
	    string whereClause=" WHERE ";
	// Each key part ends with " AND ". For keys 5 and 7 the text becomes " WHERE Gr_Id='5' AND
	// Gri_Id='7' AND ", and the Substring below cuts the last five characters to leave " WHERE
	// Gr_Id='5' AND Gri_Id='7'".
	whereClause+="Gr_Id='" + df_Gr_Id.ToString() +  "' AND ";
	whereClause+="Gri_Id='" + df_Gri_Id.ToString() +  "' AND ";
	whereClause=whereClause.Substring(0, whereClause.Length - 5);
	    string sqlQueryString="SELECT * FROM [Group_item]"+whereClause;

	    try
	    {
	      SqlEngine sqlEngine=new SqlEngine(connectionString);
	      SqlDataReader sqlDataReader;
	      if(!sqlEngine.ReadData(sqlQueryString, out sqlDataReader))
		throw new Exception("Error in Get function");
	      if (sqlDataReader.Read())
	      {
	if(!System.Convert.IsDBNull(sqlDataReader["Gr_Id"]))
	{
	  Gr_Id=System.Convert.ToInt64(sqlDataReader["Gr_Id"].ToString());
	}
	else
	  Gr_Id=0;
	  oldData.Gr_Id=Gr_Id;
	if(!System.Convert.IsDBNull(sqlDataReader["Gri_Id"]))
	{
	  Gri_Id=System.Convert.ToInt64(sqlDataReader["Gri_Id"].ToString());
	}
	else
	  Gri_Id=0;
	  oldData.Gri_Id=Gri_Id;
	if(!System.Convert.IsDBNull(sqlDataReader["Gri_Count"]))
	{
	  Gri_Count=System.Convert.ToInt32(sqlDataReader["Gri_Count"].ToString());
	}
	else
	  Gri_Count=0;
	  oldData.Gri_Count=Gri_Count;
		// The assignments above went through the setters and raised the changed flags, so they are
		// cleared here.
		ResetChangesFlags();
	      }
	      else
	      {
		sqlDataReader.Close();
		throw new Exception("Record not found");
	      }
	      sqlDataReader.Close();
	      return true;
	    }
	    catch(Exception ee)
	    {
	      if(debugMode)    MessageBox.Show(ee.Message);
	      if(debugExceptionsMode) throw ee;
	    }
	    return false;
	  }
	  catch(Exception ee)
	  {
	    if(debugMode)    MessageBox.Show(ee.Message);
	    if(debugExceptionsMode) throw ee;
	  }
	  return false;
	}
	/// <summary>
	/// Looks up the row for this instance's key into a new object and leaves this instance
	/// untouched. When no row matches, the new object is replaced by null and the result is true.
	/// </summary>
	public bool GetRecord(out ClsGroup_item Group_item)
	{
	    string whereClause=" WHERE ";
	whereClause+="Gr_Id='" + df_Gr_Id.ToString() +  "' AND ";
	whereClause+="Gri_Id='" + df_Gri_Id.ToString() +  "' AND ";
	whereClause=whereClause.Substring(0, whereClause.Length - 5);
	  // This constructor sets both key changed flags, which are cleared once a row is loaded.
	  Group_item=new ClsGroup_item(df_Gr_Id, df_Gri_Id);
	  string sqlQueryString="SELECT * FROM [Group_item]"+whereClause;

	  try
	  {
	    SqlEngine sqlEngine=new SqlEngine(connectionString);
	    SqlDataReader sqlDataReader;
	    if(!sqlEngine.ReadData(sqlQueryString, out sqlDataReader))
	      throw new Exception("Error in Get function");
	    if (sqlDataReader.Read())
	    {
	if(!System.Convert.IsDBNull(sqlDataReader["Gr_Id"]))
	{
	  Group_item.Gr_Id=System.Convert.ToInt64(sqlDataReader["Gr_Id"].ToString());
	}
	else
	  Group_item.Gr_Id=0;
	  Group_item.oldData.Gr_Id=Group_item.Gr_Id;
	if(!System.Convert.IsDBNull(sqlDataReader["Gri_Id"]))
	{
	  Group_item.Gri_Id=System.Convert.ToInt64(sqlDataReader["Gri_Id"].ToString());
	}
	else
	  Group_item.Gri_Id=0;
	  Group_item.oldData.Gri_Id=Group_item.Gri_Id;
	if(!System.Convert.IsDBNull(sqlDataReader["Gri_Count"]))
	{
	  Group_item.Gri_Count=System.Convert.ToInt32(sqlDataReader["Gri_Count"].ToString());
	}
	else
	  Group_item.Gri_Count=0;
	  Group_item.oldData.Gri_Count=Group_item.Gri_Count;
	      Group_item.ResetChangesFlags();
	    }
	    else
	      Group_item=null;
	    sqlDataReader.Close();
	    return true;
	  }
	  catch(Exception ee)
	  {
	    if(debugMode)    MessageBox.Show(ee.Message);
	    if(debugExceptionsMode) throw ee;
	  }
	  Group_item=null;
	  return false;
	}
	/// <summary>
	/// Returns every row matching condition as ClsGroup_item objects. No match gives an empty list
	/// and true, and a caught error gives false with whatever objects were added before it.
	/// </summary>
	public bool GetRecords(string condition, out ArrayList Group_itemRecords)
	{
	  Group_itemRecords=new ArrayList();
	  ClsGroup_item Group_item;
	  string sqlQueryString="SELECT * FROM [Group_item]";
	  sqlQueryString+=" WHERE "+condition;

	  try
	  {
	    SqlDataReader sqlDataReader;
	    if(!sqlEngine.ReadData(sqlQueryString, out sqlDataReader))
	      throw new Exception("Error in Get function");
	    while (sqlDataReader.Read())
	    {
	      Group_item=new ClsGroup_item();
	if(!System.Convert.IsDBNull(sqlDataReader["Gr_Id"]))
	{
	  Group_item.Gr_Id=System.Convert.ToInt64(sqlDataReader["Gr_Id"].ToString());
	}
	else
	  Group_item.Gr_Id=0;
	Group_item.oldData.Gr_Id=Group_item.Gr_Id;
	if(!System.Convert.IsDBNull(sqlDataReader["Gri_Id"]))
	{
	  Group_item.Gri_Id=System.Convert.ToInt64(sqlDataReader["Gri_Id"].ToString());
	}
	else
	  Group_item.Gri_Id=0;
	Group_item.oldData.Gri_Id=Group_item.Gri_Id;
	if(!System.Convert.IsDBNull(sqlDataReader["Gri_Count"]))
	{
	  Group_item.Gri_Count=System.Convert.ToInt32(sqlDataReader["Gri_Count"].ToString());
	}
	else
	  Group_item.Gri_Count=0;
	Group_item.oldData.Gri_Count=Group_item.Gri_Count;
	      Group_item.ResetChangesFlags();
	      Group_itemRecords.Add(Group_item);
	    }
	    sqlDataReader.Close();
	    return true;
	  }
	  catch(Exception ee)
	  {
	    if(debugMode)    MessageBox.Show(ee.Message);
	    if(debugExceptionsMode) throw ee;
	  }
	  return false;
	}
	/// <summary>
	/// Loads the whole Group_item table. An empty table yields an empty list and true.
	/// </summary>
	public bool GetAll(out ArrayList Group_itemRecords)
	{
	  Group_itemRecords=new ArrayList();
	  ClsGroup_item Group_item;
	  string sqlQueryString="SELECT * FROM [Group_item]";

	  try
	  {
	    SqlDataReader sqlDataReader;
	    if(!sqlEngine.ReadData(sqlQueryString, out sqlDataReader))
	      throw new Exception("Error in Get function");
	    while (sqlDataReader.Read())
	    {
	      Group_item=new ClsGroup_item();
	if(!System.Convert.IsDBNull(sqlDataReader["Gr_Id"]))
	{
	  Group_item.Gr_Id=System.Convert.ToInt64(sqlDataReader["Gr_Id"].ToString());
	}
	else
	  Group_item.Gr_Id=0;
	Group_item.oldData.Gr_Id=Group_item.Gr_Id;
	if(!System.Convert.IsDBNull(sqlDataReader["Gri_Id"]))
	{
	  Group_item.Gri_Id=System.Convert.ToInt64(sqlDataReader["Gri_Id"].ToString());
	}
	else
	  Group_item.Gri_Id=0;
	Group_item.oldData.Gri_Id=Group_item.Gri_Id;
	if(!System.Convert.IsDBNull(sqlDataReader["Gri_Count"]))
	{
	  Group_item.Gri_Count=System.Convert.ToInt32(sqlDataReader["Gri_Count"].ToString());
	}
	else
	  Group_item.Gri_Count=0;
	Group_item.oldData.Gri_Count=Group_item.Gri_Count;
	      Group_item.ResetChangesFlags();
	      Group_itemRecords.Add(Group_item);
	    }
	    sqlDataReader.Close();
	    if(Group_itemRecords.Count==0)
	      Group_item=null;
	    return true;
	  }
	  catch(Exception ee)
	  {
	    if(debugMode)    MessageBox.Show(ee.Message);
	    if(debugExceptionsMode) throw ee;
	  }
	  return false;
	}
	/// <summary>
	/// Finds the row with the smallest colName value greater than cmpValue by passing
	/// "colName&gt;'cmpValue' ORDER BY colName" to GetRecord(condition), which keeps only the first
	/// row. Only cmpValue is escaped: for colName Gri_Id and cmpValue a'b the condition is
	/// "Gri_Id&gt;'a''b' ORDER BY Gri_Id". A null cmpValue compares against ''. colName is inserted
	/// as given.
	/// </summary>
	public bool GetNext(string colName, string cmpValue, out ClsGroup_item nextRecord)
	{
	  return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
	}
	/// <summary>
	/// sqlCondition is joined with AND and gets no parentheses, so a condition containing OR needs
	/// its own parentheses to stay bound to the comparison.
	/// </summary>
	public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsGroup_item nextRecord)
	{
	  return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
	}
	/// <summary>
	/// Mirrors GetNext. The "&lt;" comparison with descending order makes the first row read the
	/// nearest smaller value.
	/// </summary>
	public bool GetPrevious(string colName, string cmpValue, out ClsGroup_item prevRecord)
	{
	  return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
	}
	public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsGroup_item prevRecord)
	{
	  return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
	}
	/// <summary>
	/// Reads the table ordered by colName and hands the reader to GetRecord(SqlDataReader), so the
	/// row read is the one with the smallest value. firstRecord is null when the table is empty. A
	/// failed ReadData returns false, while a failed mapping throws instead of returning false.
	/// </summary>
	public bool GetFirst(string colName, out ClsGroup_item firstRecord)
	{
	  firstRecord=null;
	  SqlDataReader sqlDataReader;
	  if (!sqlEngine.ReadData("SELECT * FROM [Group_item] ORDER BY " + colName, out sqlDataReader))
	    return false;
	  if(!GetRecord(sqlDataReader, out firstRecord))
	    throw new Exception("Error in Get function");
	  sqlDataReader.Close();
	  return true;
	}
	/// <summary>
	/// Works like GetFirst, with sqlCondition placed after WHERE and before the ORDER BY.
	/// </summary>
	public bool GetFirst(string colName, string sqlCondition, out ClsGroup_item firstRecord)
	{
	  firstRecord=null;
	  SqlDataReader sqlDataReader;
	  if (!sqlEngine.ReadData("SELECT * FROM [Group_item] WHERE " + sqlCondition + " ORDER BY " + colName, out sqlDataReader))
	    return false;
	  if(!GetRecord(sqlDataReader, out firstRecord))
	    throw new Exception("Error in Get function");
	  sqlDataReader.Close();
	  return true;
	}
	/// <summary>
	/// Descending order makes the first row read the one with the largest colName value.
	/// </summary>
	public bool GetLast(string colName, out ClsGroup_item lastRecord)
	{
	  lastRecord=null;
	  SqlDataReader sqlDataReader;
	  if (!sqlEngine.ReadData("SELECT * FROM [Group_item] ORDER BY " + colName + " DESC", out sqlDataReader))
	    return false;
	  if(!GetRecord(sqlDataReader, out lastRecord))
	    throw new Exception("Error in Get function");
	  sqlDataReader.Close();
	  return true;
	}
	public bool GetLast(string colName, string sqlCondition, out ClsGroup_item lastRecord)
	{
	  lastRecord=null;
	  SqlDataReader sqlDataReader;
	  if (!sqlEngine.ReadData("SELECT * FROM [Group_item] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out sqlDataReader))
	    return false;
	  if(!GetRecord(sqlDataReader, out lastRecord))
	    throw new Exception("Error in Get function");
	  // Closed here because GetRecord(SqlDataReader) leaves the reader open.
	  sqlDataReader.Close();
	  return true;
	}
      }



  }
}
