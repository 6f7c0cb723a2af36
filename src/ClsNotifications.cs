/*
 * Maps rows of the Notifications table to ClsNotifications objects and back. UpdateSqlCommands
 * turns the fields flagged as changed into one UPDATE statement and does not run it: it appends
 * the text and its parameter list to two caller-owned ArrayLists that work as a pair, then records
 * the current values in oldData, calls ResetChangesFlags and may queue replication. GetRecord and
 * GetRecords run a SELECT with a WHERE condition supplied by the caller. They fill each object
 * column by column, store every value again in oldData, and call ResetChangesFlags once all
 * columns are read. Every method handles errors the same way: a message box when debugMode is on,
 * then either a rethrow when debugExceptionsMode is on or a false return.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;
using System.IO;


public static partial class ClsFenmevik
{
	public partial class ClsNotifications
{
/// <summary>
/// Each property returns its own name, giving one list of the Notifications columns. The SQL text
/// and reader lookups below spell the same names as literals, so renaming a column means changing
/// those literals too.
/// </summary>
public static class Column_Names
{
public static string not_id { get { return "not_id"; } }
public static string not_type_id_luv_id { get { return "not_type_id_luv_id"; } }
public static string not_type_id_title_id { get { return "not_type_id_title_id"; } }
public static string not_msg_ar { get { return "not_msg_ar"; } }
public static string not_msg_en { get { return "not_msg_en"; } }
public static string not_url { get { return "not_url"; } }
public static string not_duration_start_date { get { return "not_duration_start_date"; } }
public static string not_duration_end_date { get { return "not_duration_end_date"; } }
public static string not_frequency_status_luv_id { get { return "not_frequency_status_luv_id"; } }
public static string not_frequency_status_title_id { get { return "not_frequency_status_title_id"; } }
public static string not_frequency_maximum_limit { get { return "not_frequency_maximum_limit"; } }
public static string not_frequency_range { get { return "not_frequency_range"; } }
public static string not_image_status_luv_id { get { return "not_image_status_luv_id"; } }
public static string not_image_status_title_id { get { return "not_image_status_title_id"; } }
public static string not_image_path { get { return "not_image_path"; } }
public static string not_users_group { get { return "not_users_group"; } }
public static string not_user_group_percentage { get { return "not_user_group_percentage"; } }
public static string not_offers_type_id_luv_id { get { return "not_offers_type_id_luv_id"; } }
public static string not_offers_type_id_title_id { get { return "not_offers_type_id_title_id"; } }
public static string not_offers_from_market_or_company { get { return "not_offers_from_market_or_company"; } }
public static string not_status { get { return "not_status"; } }
}
		
		//Replication
public static bool replicationActive=true;

/// <summary>
/// Queues an UPDATE built only from fields whose *_changed flag is true. The statement goes into
/// transactions and its SqlParameter list goes into parameters at the same index, so the two lists
/// must be kept in step by every caller. Nothing runs against the database here. When no flag is
/// set it returns true and leaves both lists, oldData and the flags untouched.
/// </summary>
public bool UpdateSqlCommands(ref ArrayList transactions,ref ArrayList parameters)

		{
			// The SET clause is appended only when at least one column has changed; otherwise this
			// prefix is discarded.
			string SqlCommand = "UPDATE [Notifications] SET ";
			SqlParameter SqlParameterI;
			// Holds SqlParameter objects for the four text columns only (the two messages, url and
			// image path). It is added to parameters even when empty, which keeps its index
			// matched to the command.
			var invarParam = new ArrayList();
			try
			{

				// Collects "column=value," pieces in flag order. Each piece ends in a comma, and
				// the trailing comma is trimmed once the last column is added.
				string SqlCommand_="";
				if(not_id_changed == true)
				{
					// A null field writes the SQL literal null rather than skipping the column, so
					// clearing a value in memory clears it in the row.
					if(df_not_id==null)

					{
						SqlCommand_ += "not_id=null,";
					}
					else
					{
					// Non-text values are written into the statement as N'...' literals from
					// ToString(), and the database converts the quoted text to the column type.
					SqlCommand_ += "not_id=N'" + df_not_id.ToString() + "',";
					}
				}
					
				if(not_type_id_luv_id_changed == true)
				{
					if(df_not_type_id_luv_id==null)

					{
						SqlCommand_ += "not_type_id_luv_id=null,";
					}
					else
					{
					SqlCommand_ += "not_type_id_luv_id=N'" + df_not_type_id_luv_id.ToString() + "',";
					}
				}
					
				if(not_type_id_title_id_changed == true)
				{
					if(df_not_type_id_title_id==null)

					{
						SqlCommand_ += "not_type_id_title_id=null,";
					}
					else
					{
					SqlCommand_ += "not_type_id_title_id=N'" + df_not_type_id_title_id.ToString() + "',";
					}
				}
					
				if(not_msg_ar_changed == true)
				{
					if(df_not_msg_ar==null)

					{
						SqlCommand_ += "not_msg_ar=null,";
					}
					else
					{
					// Text columns are sent as named parameters, and the placeholder added to the
					// SET text must match the parameter name exactly for the value to bind.
					SqlParameterI = new SqlParameter("@not_msg_ar", df_not_msg_ar);
					invarParam.Add(SqlParameterI);
					SqlCommand_ += "not_msg_ar=@not_msg_ar,";
					}
				}
					
				if(not_msg_en_changed == true)
				{
					if(df_not_msg_en==null)

					{
						SqlCommand_ += "not_msg_en=null,";
					}
					else
					{
					SqlParameterI = new SqlParameter("@not_msg_en", df_not_msg_en);
					invarParam.Add(SqlParameterI);
					SqlCommand_ += "not_msg_en=@not_msg_en,";
					}
				}
					
				if(not_url_changed == true)
				{
					if(df_not_url==null)

					{
						SqlCommand_ += "not_url=null,";
					}
					else
					{
					SqlParameterI = new SqlParameter("@not_url", df_not_url);
					invarParam.Add(SqlParameterI);
					SqlCommand_ += "not_url=@not_url,";
					}
				}
					
				if(not_duration_start_date_changed == true)
				{
					if(df_not_duration_start_date==null)

					{
						SqlCommand_ += "not_duration_start_date=null,";
					}
					else
					{
					// The date is written with a fixed pattern and the invariant culture:
					// year-month-day, a 'T' separator, and time to milliseconds. The literal
					// therefore stays the same whatever the regional settings. .Value is reached
					// only when the nullable date holds a value.
					SqlCommand_ += "not_duration_start_date=N'" + df_not_duration_start_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
					}
				}
					
				if(not_duration_end_date_changed == true)
				{
					if(df_not_duration_end_date==null)

					{
						SqlCommand_ += "not_duration_end_date=null,";
					}
					else
					{
					SqlCommand_ += "not_duration_end_date=N'" + df_not_duration_end_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
					}
				}
					
				if(not_frequency_status_luv_id_changed == true)
				{
					if(df_not_frequency_status_luv_id==null)

					{
						SqlCommand_ += "not_frequency_status_luv_id=null,";
					}
					else
					{
					SqlCommand_ += "not_frequency_status_luv_id=N'" + df_not_frequency_status_luv_id.ToString() + "',";
					}
				}
					
				if(not_frequency_status_title_id_changed == true)
				{
					if(df_not_frequency_status_title_id==null)

					{
						SqlCommand_ += "not_frequency_status_title_id=null,";
					}
					else
					{
					SqlCommand_ += "not_frequency_status_title_id=N'" + df_not_frequency_status_title_id.ToString() + "',";
					}
				}
					
				if(not_frequency_maximum_limit_changed == true)
				{
					if(df_not_frequency_maximum_limit==null)

					{
						SqlCommand_ += "not_frequency_maximum_limit=null,";
					}
					else
					{
					SqlCommand_ += "not_frequency_maximum_limit=N'" + df_not_frequency_maximum_limit.ToString() + "',";
					}
				}
					
				if(not_frequency_range_changed == true)
				{
					if(df_not_frequency_range==null)

					{
						SqlCommand_ += "not_frequency_range=null,";
					}
					else
					{
					// not_frequency_range and not_status are handled the same way as the numeric
					// ids here, although GetRecord reads them back as bytes.
					SqlCommand_ += "not_frequency_range=N'" + df_not_frequency_range.ToString() + "',";
					}
				}
					
				if(not_image_status_luv_id_changed == true)
				{
					if(df_not_image_status_luv_id==null)

					{
						SqlCommand_ += "not_image_status_luv_id=null,";
					}
					else
					{
					SqlCommand_ += "not_image_status_luv_id=N'" + df_not_image_status_luv_id.ToString() + "',";
					}
				}
					
				if(not_image_status_title_id_changed == true)
				{
					if(df_not_image_status_title_id==null)

					{
						SqlCommand_ += "not_image_status_title_id=null,";
					}
					else
					{
					SqlCommand_ += "not_image_status_title_id=N'" + df_not_image_status_title_id.ToString() + "',";
					}
				}
					
				if(not_image_path_changed == true)
				{
					if(df_not_image_path==null)

					{
						SqlCommand_ += "not_image_path=null,";
					}
					else
					{
					SqlParameterI = new SqlParameter("@not_image_path", df_not_image_path);
					invarParam.Add(SqlParameterI);
					SqlCommand_ += "not_image_path=@not_image_path,";
					}
				}
					
				if(not_users_group_changed == true)
				{
					if(df_not_users_group==null)

					{
						SqlCommand_ += "not_users_group=null,";
					}
					else
					{
					SqlCommand_ += "not_users_group=N'" + df_not_users_group.ToString() + "',";
					}
				}
					
				if(not_user_group_percentage_changed == true)
				{
					if(df_not_user_group_percentage==null)

					{
						SqlCommand_ += "not_user_group_percentage=null,";
					}
					else
					{
					SqlCommand_ += "not_user_group_percentage=N'" + df_not_user_group_percentage.ToString() + "',";
					}
				}
					
				if(not_offers_type_id_luv_id_changed == true)
				{
					if(df_not_offers_type_id_luv_id==null)

					{
						SqlCommand_ += "not_offers_type_id_luv_id=null,";
					}
					else
					{
					SqlCommand_ += "not_offers_type_id_luv_id=N'" + df_not_offers_type_id_luv_id.ToString() + "',";
					}
				}
					
				if(not_offers_type_id_title_id_changed == true)
				{
					if(df_not_offers_type_id_title_id==null)

					{
						SqlCommand_ += "not_offers_type_id_title_id=null,";
					}
					else
					{
					SqlCommand_ += "not_offers_type_id_title_id=N'" + df_not_offers_type_id_title_id.ToString() + "',";
					}
				}
					
				if(not_offers_from_market_or_company_changed == true)
				{
					if(df_not_offers_from_market_or_company==null)

					{
						SqlCommand_ += "not_offers_from_market_or_company=null,";
					}
					else
					{
					SqlCommand_ += "not_offers_from_market_or_company=N'" + df_not_offers_from_market_or_company.ToString() + "',";
					}
				}
					
				if(not_status_changed == true)
				{
					if(df_not_status==null)

					{
						SqlCommand_ += "not_status=null,";
					}
					else
					{
					SqlCommand_ += "not_status=N'" + df_not_status.ToString() + "',";
					}
				}
				
				// An empty SQL string means no column was flagged. Returning here skips the
				// baseline copy, the flag reset and replication.
				if(SqlCommand_ == "")return true;
				SqlCommand += SqlCommand_;
				// Example: with only not_msg_en and not_status (value 1) changed, SqlCommand_ is
				// "not_msg_en=@not_msg_en,not_status=N'1',". After the trim the command ends "SET
				// not_msg_en=@not_msg_en,not_status=N'1'".
				if(SqlCommand[SqlCommand.Length -1] == ',')SqlCommand = SqlCommand.Substring(0,SqlCommand.Length-1);
				string SqlCondition = " WHERE ";
				
				// With df_not_id 5 the condition becomes " WHERE not_id='5' AND ". Cutting the
				// last five characters, " AND ", leaves " WHERE not_id='5'", so the row is matched
				// by df_not_id alone.
				SqlCondition+= "not_id='" + df_not_id.ToString() + "' AND ";
				SqlCondition = SqlCondition.Substring(0, SqlCondition.Length -5);
				
				SqlCommand += SqlCondition;
			
				// The command and its parameter list are appended one after the other, so each
				// keeps the same index in its list.
				transactions.Add(SqlCommand );
				parameters.Add(invarParam);
				// The baseline copy is taken as soon as the command is queued, not after it runs.
				// If the caller's later execution fails, oldData already holds the new values.
				oldData.not_id = not_id;
				oldData.not_type_id_luv_id = not_type_id_luv_id;
				oldData.not_type_id_title_id = not_type_id_title_id;
				oldData.not_msg_ar = not_msg_ar;
				oldData.not_msg_en = not_msg_en;
				oldData.not_url = not_url;
				oldData.not_duration_start_date = not_duration_start_date;
				oldData.not_duration_end_date = not_duration_end_date;
				oldData.not_frequency_status_luv_id = not_frequency_status_luv_id;
				oldData.not_frequency_status_title_id = not_frequency_status_title_id;
				oldData.not_frequency_maximum_limit = not_frequency_maximum_limit;
				oldData.not_frequency_range = not_frequency_range;
				oldData.not_image_status_luv_id = not_image_status_luv_id;
				oldData.not_image_status_title_id = not_image_status_title_id;
				oldData.not_image_path = not_image_path;
				oldData.not_users_group = not_users_group;
				oldData.not_user_group_percentage = not_user_group_percentage;
				oldData.not_offers_type_id_luv_id = not_offers_type_id_luv_id;
				oldData.not_offers_type_id_title_id = not_offers_type_id_title_id;
				oldData.not_offers_from_market_or_company = not_offers_from_market_or_company;
				oldData.not_status = not_status;
				// The flags are cleared only after the command and baseline are recorded. An
				// exception anywhere earlier in the try block leaves every flag set, so the same
				// changes are built again on the next call.
				ResetChangesFlags();
				// Replication needs both this class's static replicationActive and the outer
				// class's switch to be true. Setting either one to false skips this step, but the
				// local UPDATE is still queued.
				if (replicationActive == true && ClsFenmevik.replicationActive == true)
				{
						// With no parameters the plain text overload is enough. Otherwise
						// invarParam is passed along so placeholders such as @not_msg_en still
						// have values. Both overloads receive the same transactions and parameters
						// lists.
						if(invarParam.Count == 0)					ReplicateSqlCommands(SqlCommand,ref transactions, ref parameters);
						else						ReplicateSqlCommands(SqlCommand, invarParam,ref transactions,ref parameters);
					
				}	return true;

			}
			catch (Exception error)
			{
				// If an exception comes from ReplicateSqlCommands, the command is already queued,
				// oldData is updated and the flags are cleared, yet the method still returns
				// false.
				if(debugMode	== true	) MessageBox.Show(error.Message);
				if(debugExceptionsMode == true)
					throw error;
				else	return false;
			}		
		}

public static partial class Functions
		{
		/// <summary>
		/// Loads one Notifications row. The condition is placed unchanged after WHERE, so it must
		/// be a complete SQL predicate such as "not_id=5", and only the first row returned is used.
		/// It returns true with a filled object when a row matches, true with null when none does,
		/// and false with null on an error that is not rethrown.
		/// </summary>
		public static bool GetRecord(string condition, out ClsNotifications Notifications)
		{
			// The out parameter gets a new object before the try block, so it is never left
			// unassigned; the no-row and error paths then replace it with null.
			Notifications = new ClsNotifications();
			string SqlComm="SELECT * FROM [Notifications]";
			SqlComm += " WHERE " + condition;
			SqlEngine sqlEngine;
			SqlDataReader Result;
			try
			{
				// This method creates its own SqlEngine from connectionString for each call,
				// unlike GetRecords.
				sqlEngine = new SqlEngine(connectionString);
				// A false result from ReadData is turned into an exception so it reaches the same
				// catch block as a read or conversion error.
				if (sqlEngine.ReadData(SqlComm, out Result)==false)
				throw new Exception("Error in Get function");
				if (Result.Read())
				{
					

					// Every column follows the same three steps: test for DBNull, convert the
					// value through its text form, and copy the result into oldData. The copy
					// makes the loaded value the baseline that later edits are compared against.
					if(!Convert.IsDBNull(Result["not_id"]) == true)

					{
						// The text form is parsed, so "42" gives 42. Text that is not a whole
						// number throws FormatException, which the catch block handles.
						Notifications.not_id = Convert.ToInt64(Result["not_id"].ToString());

					}

					else	Notifications.not_id = 0;

					// Here and for the type, frequency-status and users-group ids, a NULL column
					// loads as 0, not null. After loading, a stored NULL and a stored 0 cannot be
					// told apart.
					Notifications.oldData.not_id = Notifications.not_id;



					if(!Convert.IsDBNull(Result["not_type_id_luv_id"]) == true)

					{
						Notifications.not_type_id_luv_id = Convert.ToInt64(Result["not_type_id_luv_id"].ToString());

					}

					else	Notifications.not_type_id_luv_id = 0;

					Notifications.oldData.not_type_id_luv_id = Notifications.not_type_id_luv_id;



					if(!Convert.IsDBNull(Result["not_type_id_title_id"]) == true)

					{
						Notifications.not_type_id_title_id = Convert.ToInt64(Result["not_type_id_title_id"].ToString());

					}

					else	Notifications.not_type_id_title_id = 0;

					Notifications.oldData.not_type_id_title_id = Notifications.not_type_id_title_id;



					if(!Convert.IsDBNull(Result["not_msg_ar"]) == true)

					{
						// Text columns keep their content as read, so an empty string in the row
						// stays empty. A NULL column becomes null, and UpdateSqlCommands writes
						// that back as SQL null.
						Notifications.not_msg_ar =  Convert.ToString( Result["not_msg_ar"].ToString());

					}

					else	Notifications.not_msg_ar = null;

					Notifications.oldData.not_msg_ar = Notifications.not_msg_ar;



					if(!Convert.IsDBNull(Result["not_msg_en"]) == true)

					{
						Notifications.not_msg_en =  Convert.ToString( Result["not_msg_en"].ToString());

					}

					else	Notifications.not_msg_en = null;

					Notifications.oldData.not_msg_en = Notifications.not_msg_en;



					if(!Convert.IsDBNull(Result["not_url"]) == true)

					{
						Notifications.not_url =  Convert.ToString( Result["not_url"].ToString());

					}

					else	Notifications.not_url = null;

					Notifications.oldData.not_url = Notifications.not_url;



					if(!Convert.IsDBNull(Result["not_duration_start_date"]) == true)

					{
						// The date is read through its string form and parsed back with
						// Convert.ToDateTime, which uses the current culture. A NULL column gives
						// a null date.
						Notifications.not_duration_start_date = Convert.ToDateTime(Result["not_duration_start_date"].ToString());

					}

					else	Notifications.not_duration_start_date = null;

					Notifications.oldData.not_duration_start_date = Notifications.not_duration_start_date;



					if(!Convert.IsDBNull(Result["not_duration_end_date"]) == true)

					{
						Notifications.not_duration_end_date = Convert.ToDateTime(Result["not_duration_end_date"].ToString());

					}

					else	Notifications.not_duration_end_date = null;

					Notifications.oldData.not_duration_end_date = Notifications.not_duration_end_date;



					if(!Convert.IsDBNull(Result["not_frequency_status_luv_id"]) == true)

					{
						Notifications.not_frequency_status_luv_id = Convert.ToInt64(Result["not_frequency_status_luv_id"].ToString());

					}

					else	Notifications.not_frequency_status_luv_id = 0;

					Notifications.oldData.not_frequency_status_luv_id = Notifications.not_frequency_status_luv_id;



					if(!Convert.IsDBNull(Result["not_frequency_status_title_id"]) == true)

					{
						Notifications.not_frequency_status_title_id = Convert.ToInt64(Result["not_frequency_status_title_id"].ToString());

					}

					else	Notifications.not_frequency_status_title_id = 0;

					Notifications.oldData.not_frequency_status_title_id = Notifications.not_frequency_status_title_id;



					if(!Convert.IsDBNull(Result["not_frequency_maximum_limit"]) == true)

					{
						// Unlike the ids above, maximum_limit and the later image, percentage and
						// offers columns load as null when the column is NULL.
						Notifications.not_frequency_maximum_limit = Convert.ToInt64(Result["not_frequency_maximum_limit"].ToString());

					}

					else	Notifications.not_frequency_maximum_limit = null;

					Notifications.oldData.not_frequency_maximum_limit = Notifications.not_frequency_maximum_limit;



					if(!Convert.IsDBNull(Result["not_frequency_range"]) == true)

					{
						// Convert.ToByte accepts only 0 to 255. A stored 300 throws
						// OverflowException, and the whole load fails through the catch block
						// instead of skipping the column.
						Notifications.not_frequency_range = Convert.ToByte(Result["not_frequency_range"].ToString());

					}

					else	Notifications.not_frequency_range = null;

					Notifications.oldData.not_frequency_range = Notifications.not_frequency_range;



					if(!Convert.IsDBNull(Result["not_image_status_luv_id"]) == true)

					{
						Notifications.not_image_status_luv_id = Convert.ToInt64(Result["not_image_status_luv_id"].ToString());

					}

					else	Notifications.not_image_status_luv_id = null;

					Notifications.oldData.not_image_status_luv_id = Notifications.not_image_status_luv_id;



					if(!Convert.IsDBNull(Result["not_image_status_title_id"]) == true)

					{
						Notifications.not_image_status_title_id = Convert.ToInt64(Result["not_image_status_title_id"].ToString());

					}

					else	Notifications.not_image_status_title_id = null;

					Notifications.oldData.not_image_status_title_id = Notifications.not_image_status_title_id;



					if(!Convert.IsDBNull(Result["not_image_path"]) == true)

					{
						Notifications.not_image_path =  Convert.ToString( Result["not_image_path"].ToString());

					}

					else	Notifications.not_image_path = null;

					Notifications.oldData.not_image_path = Notifications.not_image_path;



					if(!Convert.IsDBNull(Result["not_users_group"]) == true)

					{
						Notifications.not_users_group = Convert.ToInt64(Result["not_users_group"].ToString());

					}

					else	Notifications.not_users_group = 0;

					Notifications.oldData.not_users_group = Notifications.not_users_group;



					if(!Convert.IsDBNull(Result["not_user_group_percentage"]) == true)

					{
						Notifications.not_user_group_percentage = Convert.ToInt64(Result["not_user_group_percentage"].ToString());

					}

					else	Notifications.not_user_group_percentage = null;

					Notifications.oldData.not_user_group_percentage = Notifications.not_user_group_percentage;



					if(!Convert.IsDBNull(Result["not_offers_type_id_luv_id"]) == true)

					{
						Notifications.not_offers_type_id_luv_id = Convert.ToInt64(Result["not_offers_type_id_luv_id"].ToString());

					}

					else	Notifications.not_offers_type_id_luv_id = null;

					Notifications.oldData.not_offers_type_id_luv_id = Notifications.not_offers_type_id_luv_id;



					if(!Convert.IsDBNull(Result["not_offers_type_id_title_id"]) == true)

					{
						Notifications.not_offers_type_id_title_id = Convert.ToInt64(Result["not_offers_type_id_title_id"].ToString());

					}

					else	Notifications.not_offers_type_id_title_id = null;

					Notifications.oldData.not_offers_type_id_title_id = Notifications.not_offers_type_id_title_id;



					if(!Convert.IsDBNull(Result["not_offers_from_market_or_company"]) == true)

					{
						Notifications.not_offers_from_market_or_company = Convert.ToInt64(Result["not_offers_from_market_or_company"].ToString());

					}

					else	Notifications.not_offers_from_market_or_company = null;

					Notifications.oldData.not_offers_from_market_or_company = Notifications.not_offers_from_market_or_company;



					if(!Convert.IsDBNull(Result["not_status"]) == true)

					{
						// not_status follows the same byte rule, so any value outside 0 to 255
						// fails the whole read.
						Notifications.not_status = Convert.ToByte(Result["not_status"].ToString());

					}

					else	Notifications.not_status = null;

					Notifications.oldData.not_status = Notifications.not_status;


					// Called only after every column and its oldData copy are set, and only when a
					// row was found.
					Notifications.ResetChangesFlags();
				}
				else
					Notifications = null;
				// The reader is closed both when a row was read and when none matched. An
				// exception before this line skips the close and goes straight to the catch block.
				Result.Close();
				return true;
			}
			catch (Exception error)
			{
				// With debugExceptionsMode off, the object is set to null and false is returned. A
				// caller can therefore tell a failure (false) from a missing row (true with null).
				if(debugMode	== true	) MessageBox.Show(error.Message);
				if(debugExceptionsMode == true)
					throw error;
				else
				{
					Notifications = null;
					return false;
				}
				
			}

			}
		
		/// <summary>
		/// Loads every matching row into an ArrayList of ClsNotifications, in reader order, using
		/// the same column rules as GetRecord. It reads through the sqlEngine member instead of
		/// creating an engine. No match gives an empty list and true.
		/// </summary>
		public static bool GetRecords(string condition, out ArrayList NotificationsRecords)
{
		    // The list is created before the try block. On an error that is not rethrown it keeps
		    // the rows added so far, so callers should check the return value before using it.
		    NotificationsRecords = new ArrayList();
			ClsNotifications Notifications;
			string SqlComm="SELECT * FROM [Notifications]";
			SqlComm += " WHERE " + condition;
			SqlDataReader Result;
			try
			{
				if (sqlEngine.ReadData(SqlComm, out Result)==false)
					throw new Exception("Error in Get function");
				while (Result.Read())
				{
					// A new object for each row keeps entries from sharing values or baselines.
					Notifications = new ClsNotifications();
					

					if(!Convert.IsDBNull(Result["not_id"]) == true)

					{
						Notifications.not_id = Convert.ToInt64(Result["not_id"].ToString());

					}

					else	Notifications.not_id = 0;

					Notifications.oldData.not_id = Notifications.not_id;



					if(!Convert.IsDBNull(Result["not_type_id_luv_id"]) == true)

					{
						Notifications.not_type_id_luv_id = Convert.ToInt64(Result["not_type_id_luv_id"].ToString());

					}

					else	Notifications.not_type_id_luv_id = 0;

					Notifications.oldData.not_type_id_luv_id = Notifications.not_type_id_luv_id;



					if(!Convert.IsDBNull(Result["not_type_id_title_id"]) == true)

					{
						Notifications.not_type_id_title_id = Convert.ToInt64(Result["not_type_id_title_id"].ToString());

					}

					else	Notifications.not_type_id_title_id = 0;

					Notifications.oldData.not_type_id_title_id = Notifications.not_type_id_title_id;



					if(!Convert.IsDBNull(Result["not_msg_ar"]) == true)

					{
						Notifications.not_msg_ar =  Convert.ToString( Result["not_msg_ar"].ToString());

					}

					else	Notifications.not_msg_ar = null;

					Notifications.oldData.not_msg_ar = Notifications.not_msg_ar;



					if(!Convert.IsDBNull(Result["not_msg_en"]) == true)

					{
						Notifications.not_msg_en =  Convert.ToString( Result["not_msg_en"].ToString());

					}

					else	Notifications.not_msg_en = null;

					Notifications.oldData.not_msg_en = Notifications.not_msg_en;



					if(!Convert.IsDBNull(Result["not_url"]) == true)

					{
						Notifications.not_url =  Convert.ToString( Result["not_url"].ToString());

					}

					else	Notifications.not_url = null;

					Notifications.oldData.not_url = Notifications.not_url;



					if(!Convert.IsDBNull(Result["not_duration_start_date"]) == true)

					{
						Notifications.not_duration_start_date = Convert.ToDateTime(Result["not_duration_start_date"].ToString());

					}

					else	Notifications.not_duration_start_date = null;

					Notifications.oldData.not_duration_start_date = Notifications.not_duration_start_date;



					if(!Convert.IsDBNull(Result["not_duration_end_date"]) == true)

					{
						Notifications.not_duration_end_date = Convert.ToDateTime(Result["not_duration_end_date"].ToString());

					}

					else	Notifications.not_duration_end_date = null;

					Notifications.oldData.not_duration_end_date = Notifications.not_duration_end_date;



					if(!Convert.IsDBNull(Result["not_frequency_status_luv_id"]) == true)

					{
						Notifications.not_frequency_status_luv_id = Convert.ToInt64(Result["not_frequency_status_luv_id"].ToString());

					}

					else	Notifications.not_frequency_status_luv_id = 0;

					Notifications.oldData.not_frequency_status_luv_id = Notifications.not_frequency_status_luv_id;



					if(!Convert.IsDBNull(Result["not_frequency_status_title_id"]) == true)

					{
						Notifications.not_frequency_status_title_id = Convert.ToInt64(Result["not_frequency_status_title_id"].ToString());

					}

					else	Notifications.not_frequency_status_title_id = 0;

					Notifications.oldData.not_frequency_status_title_id = Notifications.not_frequency_status_title_id;



					if(!Convert.IsDBNull(Result["not_frequency_maximum_limit"]) == true)

					{
						Notifications.not_frequency_maximum_limit = Convert.ToInt64(Result["not_frequency_maximum_limit"].ToString());

					}

					else	Notifications.not_frequency_maximum_limit = null;

					Notifications.oldData.not_frequency_maximum_limit = Notifications.not_frequency_maximum_limit;



					if(!Convert.IsDBNull(Result["not_frequency_range"]) == true)

					{
						Notifications.not_frequency_range = Convert.ToByte(Result["not_frequency_range"].ToString());

					}

					else	Notifications.not_frequency_range = null;

					Notifications.oldData.not_frequency_range = Notifications.not_frequency_range;



					if(!Convert.IsDBNull(Result["not_image_status_luv_id"]) == true)

					{
						Notifications.not_image_status_luv_id = Convert.ToInt64(Result["not_image_status_luv_id"].ToString());

					}

					else	Notifications.not_image_status_luv_id = null;

					Notifications.oldData.not_image_status_luv_id = Notifications.not_image_status_luv_id;



					if(!Convert.IsDBNull(Result["not_image_status_title_id"]) == true)

					{
						Notifications.not_image_status_title_id = Convert.ToInt64(Result["not_image_status_title_id"].ToString());

					}

					else	Notifications.not_image_status_title_id = null;

					Notifications.oldData.not_image_status_title_id = Notifications.not_image_status_title_id;



					if(!Convert.IsDBNull(Result["not_image_path"]) == true)

					{
						Notifications.not_image_path =  Convert.ToString( Result["not_image_path"].ToString());

					}

					else	Notifications.not_image_path = null;

					Notifications.oldData.not_image_path = Notifications.not_image_path;



					if(!Convert.IsDBNull(Result["not_users_group"]) == true)

					{
						Notifications.not_users_group = Convert.ToInt64(Result["not_users_group"].ToString());

					}

					else	Notifications.not_users_group = 0;

					Notifications.oldData.not_users_group = Notifications.not_users_group;



					if(!Convert.IsDBNull(Result["not_user_group_percentage"]) == true)

					{
						Notifications.not_user_group_percentage = Convert.ToInt64(Result["not_user_group_percentage"].ToString());

					}

					else	Notifications.not_user_group_percentage = null;

					Notifications.oldData.not_user_group_percentage = Notifications.not_user_group_percentage;



					if(!Convert.IsDBNull(Result["not_offers_type_id_luv_id"]) == true)

					{
						Notifications.not_offers_type_id_luv_id = Convert.ToInt64(Result["not_offers_type_id_luv_id"].ToString());

					}

					else	Notifications.not_offers_type_id_luv_id = null;

					Notifications.oldData.not_offers_type_id_luv_id = Notifications.not_offers_type_id_luv_id;



					if(!Convert.IsDBNull(Result["not_offers_type_id_title_id"]) == true)

					{
						Notifications.not_offers_type_id_title_id = Convert.ToInt64(Result["not_offers_type_id_title_id"].ToString());

					}

					else	Notifications.not_offers_type_id_title_id = null;

					Notifications.oldData.not_offers_type_id_title_id = Notifications.not_offers_type_id_title_id;



					if(!Convert.IsDBNull(Result["not_offers_from_market_or_company"]) == true)

					{
						Notifications.not_offers_from_market_or_company = Convert.ToInt64(Result["not_offers_from_market_or_company"].ToString());

					}

					else	Notifications.not_offers_from_market_or_company = null;

					Notifications.oldData.not_offers_from_market_or_company = Notifications.not_offers_from_market_or_company;



					if(!Convert.IsDBNull(Result["not_status"]) == true)

					{
						Notifications.not_status = Convert.ToByte(Result["not_status"].ToString());

					}

					else	Notifications.not_status = null;

					Notifications.oldData.not_status = Notifications.not_status;


					Notifications.ResetChangesFlags();
					// A row is added only after all its columns are read and its flags are
					// cleared. If a conversion fails midway, that partial row is never added to
					// the list.
					NotificationsRecords.Add(Notifications);
				}
				// Reached after the last row. An exception in any row skips this close and the
				// return.
				Result.Close();
				return true;
			}
			catch (Exception error)
			{
				// Unlike GetRecord, the out list is not cleared here, so rows read before the
				// failure are still in it when false is returned.
				if(debugMode	== true	) MessageBox.Show(error.Message);
				if(debugExceptionsMode == true)
					throw error;
				else					return false;
				
			}

		}


		}
		
		
	}


}
