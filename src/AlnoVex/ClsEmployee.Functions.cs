/*
 * Loads rows of the employee table into ClsEmployee objects through a SqlEngine data reader. Each
 * of the three static methods selects every column, reads rows, and maps each column onto the
 * object's fields with a null check and a string conversion. Each value is also copied into
 * oldData, and ResetChangesFlags is called once the row is mapped. The bool result reports a
 * failed read or mapping, while an absent row shows up as a null or empty out value. Caught errors
 * are handled through the debugMode and debugExceptionsMode flags of the enclosing class.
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
    public partial class ClsEmployee
    {
      public static class Functions
      {
	/// <summary>
	/// The result is true with employee filled from the first matching row, or true with employee
	/// null when no row matches. After an error that is not rethrown, the result is false with
	/// employee null. Only the first row read is used, and any further matches are left unread.
	/// </summary>
	public static bool GetRecord(string condition, out ClsEmployee employee)
	{
	  employee=new ClsEmployee();
	  string sqlQueryString="SELECT * FROM [employee]";
	  // condition is appended verbatim after WHERE, so it must be a complete SQL predicate such as
	  // "emp_id=42". An empty condition leaves a bare WHERE and produces invalid SQL.
	  sqlQueryString+=" WHERE "+condition;

	  try
	  {
	    // A new SqlEngine is built from connectionString for this call, whereas GetRecords and
	    // GetAll use the sqlEngine in scope.
	    SqlEngine sqlEngine=new SqlEngine(connectionString);
	    SqlDataReader sqlDataReader;
	    // A false result from ReadData is turned into an exception so that it reaches the same
	    // catch as any other failure.
	    if(!sqlEngine.ReadData(sqlQueryString, out sqlDataReader))
	      throw new Exception("Error in Get function");
	    if(sqlDataReader.Read())
	    {
	// Every column follows the same pattern. DBNull maps to 0 for emp_id and emp_title and to null
	// for all other columns. Otherwise the value is turned into a string and converted back: a
	// stored 42 becomes "42" and then 42L.
	if(!System.Convert.IsDBNull(sqlDataReader["emp_id"]))
	{
	  employee.emp_id=System.Convert.ToInt64(sqlDataReader["emp_id"].ToString());
	}
	else
	  employee.emp_id=0;
	// oldData keeps a copy of every loaded value alongside the live field.
	employee.oldData.emp_id=employee.emp_id;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_name"]))
	{
	  employee.emp_name=System.Convert.ToString(sqlDataReader["emp_name"].ToString());
	}
	else
	  employee.emp_name=null;
	employee.oldData.emp_name=employee.emp_name;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_title"]))
	{
	  employee.emp_title=System.Convert.ToInt32(sqlDataReader["emp_title"].ToString());
	}
	else
	  employee.emp_title=0;
	employee.oldData.emp_title=employee.emp_title;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_login"]))
	{
	  employee.emp_login=System.Convert.ToString(sqlDataReader["emp_login"].ToString());
	}
	else
	  employee.emp_login=null;
	employee.oldData.emp_login=employee.emp_login;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_pwd"]))
	{
	  employee.emp_pwd=System.Convert.ToString(sqlDataReader["emp_pwd"].ToString());
	}
	else
	  employee.emp_pwd=null;
	employee.oldData.emp_pwd=employee.emp_pwd;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_homePhone"]))
	{
	  employee.emp_homePhone=System.Convert.ToString(sqlDataReader["emp_homePhone"].ToString());
	}
	else
	  employee.emp_homePhone=null;
	employee.oldData.emp_homePhone=employee.emp_homePhone;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_mobile"]))
	{
	  employee.emp_mobile=System.Convert.ToString(sqlDataReader["emp_mobile"].ToString());
	}
	else
	  employee.emp_mobile=null;
	employee.oldData.emp_mobile=employee.emp_mobile;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_address"]))
	{
	  employee.emp_address=System.Convert.ToString(sqlDataReader["emp_address"].ToString());
	}
	else
	  employee.emp_address=null;
	employee.oldData.emp_address=employee.emp_address;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_email"]))
	{
	  employee.emp_email=System.Convert.ToString(sqlDataReader["emp_email"].ToString());
	}
	else
	  employee.emp_email=null;
	employee.oldData.emp_email=employee.emp_email;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_worksin"]))
	{
	  employee.emp_worksin=System.Convert.ToInt64(sqlDataReader["emp_worksin"].ToString());
	}
	else
	  employee.emp_worksin=null;
	employee.oldData.emp_worksin=employee.emp_worksin;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_birthdate"]))
	{
	  // The date passes through its string form, so both the ToString and the parse use the
	  // current culture.
	  employee.emp_birthdate=System.Convert.ToDateTime(sqlDataReader["emp_birthdate"].ToString());
	}
	else
	  employee.emp_birthdate=null;
	employee.oldData.emp_birthdate=employee.emp_birthdate;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_image"]))
	{
	  employee.emp_image=System.Convert.ToInt64(sqlDataReader["emp_image"].ToString());
	}
	else
	  employee.emp_image=null;
	employee.oldData.emp_image=employee.emp_image;
	      // Called only after every field and its oldData copy are assigned, so the loaded record
	      // starts with its change flags cleared.
	      employee.ResetChangesFlags();
	    }
	    else
	      employee=null;
	    sqlDataReader.Close();
	    // Also reached when no row matched, in which case employee was set to null above.
	    return true;
	  }
	  catch(Exception ee)
	  {
	    // With debugMode the message is shown in a dialog. With debugExceptionsMode the exception
	    // propagates instead of the method returning false.
	    if(debugMode)    MessageBox.Show(ee.Message);
	    if(debugExceptionsMode) throw ee;
	  }
	  // Reached only when an exception was caught and not rethrown.
	  employee=null;	return false;
	}



	/// <summary>
	/// Collects every matching row into employeeRecords as ClsEmployee objects, in the order the
	/// reader returns them. No match gives an empty list and true. After an error that is not
	/// rethrown, the result is false and the list keeps any objects added before the failure.
	/// </summary>
	public static bool GetRecords(string condition, out ArrayList employeeRecords)
	{
	  employeeRecords=new ArrayList();
	  ClsEmployee employee;
	  string sqlQueryString="SELECT * FROM [employee]";
	  sqlQueryString+=" WHERE "+condition;

	  try
	  {
	    SqlDataReader sqlDataReader;
	    // Uses the sqlEngine in scope rather than creating a SqlEngine for this call.
	    if(!sqlEngine.ReadData(sqlQueryString, out sqlDataReader))
	      throw new Exception("Error in Get function");
	    while (sqlDataReader.Read())
	    {
	      // A fresh object is created for each row, so every list entry is independent.
	      employee=new ClsEmployee();
	// The same column mapping as in GetRecord applies. DBNull gives 0 for emp_id and emp_title and
	// null elsewhere, and other values go through ToString and a Convert call.
	if(!System.Convert.IsDBNull(sqlDataReader["emp_id"]))
	{
	  employee.emp_id=System.Convert.ToInt64(sqlDataReader["emp_id"].ToString());
	}
	else
	  employee.emp_id=0;
	employee.oldData.emp_id=employee.emp_id;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_name"]))
	{
	  employee.emp_name=System.Convert.ToString(sqlDataReader["emp_name"].ToString());
	}
	else
	  employee.emp_name=null;
	employee.oldData.emp_name=employee.emp_name;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_title"]))
	{
	  employee.emp_title=System.Convert.ToInt32(sqlDataReader["emp_title"].ToString());
	}
	else
	  employee.emp_title=0;
	employee.oldData.emp_title=employee.emp_title;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_login"]))
	{
	  employee.emp_login=System.Convert.ToString(sqlDataReader["emp_login"].ToString());
	}
	else
	  employee.emp_login=null;
	employee.oldData.emp_login=employee.emp_login;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_pwd"]))
	{
	  employee.emp_pwd=System.Convert.ToString(sqlDataReader["emp_pwd"].ToString());
	}
	else
	  employee.emp_pwd=null;
	employee.oldData.emp_pwd=employee.emp_pwd;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_homePhone"]))
	{
	  employee.emp_homePhone=System.Convert.ToString(sqlDataReader["emp_homePhone"].ToString());
	}
	else
	  employee.emp_homePhone=null;
	employee.oldData.emp_homePhone=employee.emp_homePhone;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_mobile"]))
	{
	  employee.emp_mobile=System.Convert.ToString(sqlDataReader["emp_mobile"].ToString());
	}
	else
	  employee.emp_mobile=null;
	employee.oldData.emp_mobile=employee.emp_mobile;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_address"]))
	{
	  employee.emp_address=System.Convert.ToString(sqlDataReader["emp_address"].ToString());
	}
	else
	  employee.emp_address=null;
	employee.oldData.emp_address=employee.emp_address;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_email"]))
	{
	  employee.emp_email=System.Convert.ToString(sqlDataReader["emp_email"].ToString());
	}
	else
	  employee.emp_email=null;
	employee.oldData.emp_email=employee.emp_email;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_worksin"]))
	{
	  employee.emp_worksin=System.Convert.ToInt64(sqlDataReader["emp_worksin"].ToString());
	}
	else
	  employee.emp_worksin=null;
	employee.oldData.emp_worksin=employee.emp_worksin;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_birthdate"]))
	{
	  // The birthdate is parsed from its string form using the current culture.
	  employee.emp_birthdate=System.Convert.ToDateTime(sqlDataReader["emp_birthdate"].ToString());
	}
	else
	  employee.emp_birthdate=null;
	employee.oldData.emp_birthdate=employee.emp_birthdate;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_image"]))
	{
	  employee.emp_image=System.Convert.ToInt64(sqlDataReader["emp_image"].ToString());
	}
	else
	  employee.emp_image=null;
	employee.oldData.emp_image=employee.emp_image;
	      employee.ResetChangesFlags();
	      // Added only after ResetChangesFlags, so each entry enters the list with its flags
	      // cleared.
	      employeeRecords.Add(employee);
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
	/// Works like GetRecords without a WHERE clause, so every row of the employee table is loaded.
	/// An empty table yields an empty list and true.
	/// </summary>
	public static bool GetAll(out ArrayList employeeRecords)
	{
	  employeeRecords=new ArrayList();
	  ClsEmployee employee;
	  string sqlQueryString="SELECT * FROM [employee]";

	  try
	  {
	    SqlDataReader sqlDataReader;
	    if(!sqlEngine.ReadData(sqlQueryString, out sqlDataReader))
	      throw new Exception("Error in Get function");
	    while (sqlDataReader.Read())
	    {
	      employee=new ClsEmployee();
	if(!System.Convert.IsDBNull(sqlDataReader["emp_id"]))
	{
	  // The mapping matches GetRecords column by column: 0 for a null emp_id or emp_title, null
	  // for the other null columns.
	  employee.emp_id=System.Convert.ToInt64(sqlDataReader["emp_id"].ToString());
	}
	else
	  employee.emp_id=0;
	employee.oldData.emp_id=employee.emp_id;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_name"]))
	{
	  employee.emp_name=System.Convert.ToString(sqlDataReader["emp_name"].ToString());
	}
	else
	  employee.emp_name=null;
	employee.oldData.emp_name=employee.emp_name;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_title"]))
	{
	  employee.emp_title=System.Convert.ToInt32(sqlDataReader["emp_title"].ToString());
	}
	else
	  employee.emp_title=0;
	employee.oldData.emp_title=employee.emp_title;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_login"]))
	{
	  employee.emp_login=System.Convert.ToString(sqlDataReader["emp_login"].ToString());
	}
	else
	  employee.emp_login=null;
	employee.oldData.emp_login=employee.emp_login;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_pwd"]))
	{
	  employee.emp_pwd=System.Convert.ToString(sqlDataReader["emp_pwd"].ToString());
	}
	else
	  employee.emp_pwd=null;
	employee.oldData.emp_pwd=employee.emp_pwd;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_homePhone"]))
	{
	  employee.emp_homePhone=System.Convert.ToString(sqlDataReader["emp_homePhone"].ToString());
	}
	else
	  employee.emp_homePhone=null;
	employee.oldData.emp_homePhone=employee.emp_homePhone;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_mobile"]))
	{
	  employee.emp_mobile=System.Convert.ToString(sqlDataReader["emp_mobile"].ToString());
	}
	else
	  employee.emp_mobile=null;
	employee.oldData.emp_mobile=employee.emp_mobile;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_address"]))
	{
	  employee.emp_address=System.Convert.ToString(sqlDataReader["emp_address"].ToString());
	}
	else
	  employee.emp_address=null;
	employee.oldData.emp_address=employee.emp_address;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_email"]))
	{
	  employee.emp_email=System.Convert.ToString(sqlDataReader["emp_email"].ToString());
	}
	else
	  employee.emp_email=null;
	employee.oldData.emp_email=employee.emp_email;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_worksin"]))
	{
	  employee.emp_worksin=System.Convert.ToInt64(sqlDataReader["emp_worksin"].ToString());
	}
	else
	  employee.emp_worksin=null;
	employee.oldData.emp_worksin=employee.emp_worksin;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_birthdate"]))
	{
	  employee.emp_birthdate=System.Convert.ToDateTime(sqlDataReader["emp_birthdate"].ToString());
	}
	else
	  employee.emp_birthdate=null;
	employee.oldData.emp_birthdate=employee.emp_birthdate;
	if(!System.Convert.IsDBNull(sqlDataReader["emp_image"]))
	{
	  employee.emp_image=System.Convert.ToInt64(sqlDataReader["emp_image"].ToString());
	}
	else
	  employee.emp_image=null;
	employee.oldData.emp_image=employee.emp_image;
	      employee.ResetChangesFlags();
	      employeeRecords.Add(employee);
	    }
	    // The reader is closed only after the loop has consumed every row.
	    sqlDataReader.Close();
	    if(employeeRecords.Count==0)
	      employee=null;
	    return true;
	  }
	  catch(Exception ee)
	  {
	    if(debugMode)    MessageBox.Show(ee.Message);
	    if(debugExceptionsMode) throw ee;
	  }
	  return false;
	}

      }
    }
  }
}
