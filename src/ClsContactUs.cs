/*
 * Maps rows of the ContactUs table to ClsContactUs objects and writes changed fields back. The
 * nested Functions class runs SELECT queries and copies each reader column into a new object. A
 * database null becomes 0, null or the default DateTime. The values are then mirrored into the
 * OldData snapshot and the change flags are cleared, so a loaded object starts with nothing
 * pending. Update and UpdateSqlCommands read those flags to build an UPDATE keyed on cu_id that
 * holds only the fields changed since the last load or save; the first runs it at once, the second
 * queues it in lists the caller owns, and both refresh the snapshot and may pass the statement on
 * for replication.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
	/// <summary>
	/// Summary description for ClsContactUs.
	/// </summary>
	public partial class ClsContactUs
	{
		/// <summary>
		/// Class-wide switch shared by every ClsContactUs instance; when it is false, Update and
		/// UpdateSqlCommands skip replication even if ClsFenmevik.replicationActive is true.
		/// </summary>
		public static bool replicationActive = true;
		/// <summary>
		/// Supplies the column names used to index the SqlDataReader in the loading methods, so a
		/// renamed column only needs changing here.
		/// </summary>
		public static class Column_Names
		{
			public static string cu_id
			{
				get
				{
					return "cu_id";
				}
			}
			public static string cu_w_user_id
			{
				get
				{
					return "cu_w_user_id";
				}
			}
			public static string cu_name
			{
				get
				{
					return "cu_name";
				}
			}
			public static string cu_email
			{
				get
				{
					return "cu_email";
				}
			}
			public static string cu_phone
			{
				get
				{
					return "cu_phone";
				}
			}
			public static string cu_message
			{
				get
				{
					return "cu_message";
				}
			}
			public static string cu_date
			{
				get
				{
					return "cu_date";
				}
			}
		}

		public static class Functions
		{
			/// <summary>
			/// Loads the first row matching condition and ignores any later rows. It returns true
			/// with ContactUs filled, or true with ContactUs null when no row matches. When the
			/// query or a conversion fails and debugExceptionsMode is off, it returns false with
			/// ContactUs null. Callers must check both the result and the out value.
			/// </summary>
			public static bool GetRecord(string condition, out ClsContactUs ContactUs)
			{
				ContactUs=new ClsContactUs();
				string queryString = "SELECT * FROM [ContactUs]";

				// condition is appended verbatim after WHERE, so it must be a complete SQL
				// predicate, for example cu_w_user_id=5.
				queryString+=" WHERE " + condition;	//add the filter condition

				SqlEngine sqlEngine;
				SqlDataReader dr;
				try
				{
					// This method opens its own SqlEngine from connectionString, while GetRecords
					// and GetAll use the shared sqlEngine.
					sqlEngine = new SqlEngine(connectionString);
					if(!sqlEngine.ReadData(queryString,out dr))
						throw new Exception("Error in Get function");

					if(dr.Read())
					{								
						// Every column follows the same pattern: database null maps to 0, null or
						// new DateTime(), and a non-null value is converted from its string form,
						// so a stored 42 becomes "42" and then the Int64 42.
						if(!Convert.IsDBNull(dr[Column_Names.cu_id]))
						{
							ContactUs.cu_id=Convert.ToInt64(dr[Column_Names.cu_id].ToString());
						}
						else
							ContactUs.cu_id=0;
						// Each value is mirrored into oldData right after it is set, so the
						// snapshot equals what was read from the row.
						ContactUs.oldData.cu_id = ContactUs.cu_id;

						if(!Convert.IsDBNull(dr[Column_Names.cu_w_user_id]))
						{
							ContactUs.cu_w_user_id=Convert.ToInt64(dr[Column_Names.cu_w_user_id].ToString());
						}
						else
							ContactUs.cu_w_user_id=0;
						ContactUs.oldData.cu_w_user_id = ContactUs.cu_w_user_id;

						if(!Convert.IsDBNull(dr[Column_Names.cu_name]))
						{
							ContactUs.cu_name=Convert.ToString(dr[Column_Names.cu_name].ToString());
						}
						else
							ContactUs.cu_name=null;
						ContactUs.oldData.cu_name = ContactUs.cu_name;

						if(!Convert.IsDBNull(dr[Column_Names.cu_email]))
						{
							ContactUs.cu_email=Convert.ToString(dr[Column_Names.cu_email].ToString());
						}
						else
							ContactUs.cu_email=null;
						ContactUs.oldData.cu_email = ContactUs.cu_email;

						if(!Convert.IsDBNull(dr[Column_Names.cu_phone]))
						{
							ContactUs.cu_phone=Convert.ToString(dr[Column_Names.cu_phone].ToString());
						}
						else
							ContactUs.cu_phone=null;
						ContactUs.oldData.cu_phone = ContactUs.cu_phone;

						if(!Convert.IsDBNull(dr[Column_Names.cu_message]))
						{
							ContactUs.cu_message=Convert.ToString(dr[Column_Names.cu_message].ToString());
						}
						else
							ContactUs.cu_message=null;
						ContactUs.oldData.cu_message = ContactUs.cu_message;

						if(!Convert.IsDBNull(dr[Column_Names.cu_date]))
						{
							ContactUs.cu_date=Convert.ToDateTime(dr[Column_Names.cu_date].ToString());
						}
						else
							ContactUs.cu_date=new DateTime();
						ContactUs.oldData.cu_date = ContactUs.cu_date;

						// This reset comes after all the assignments; if the property setters
						// above raised change flags, skipping it would make the next Update
						// rewrite every loaded column.
						ContactUs.ResetChangesFlags();
					}
					else
						ContactUs=null;

					dr.Close();
					return true;
				}
				catch(Exception ex)
				{
					// Failures show a message box when debugMode is set and are rethrown when
					// debugExceptionsMode is set; otherwise they are swallowed and the method
					// falls through to return false.
					if(debugMode)
						MessageBox.Show(ex.Message); 
					if(debugExceptionsMode) throw ex; 
				}
				ContactUs=null;
				return false;
			}
			/// <summary>
			/// Collects every row matching condition into ContactUsRecords, each as its own
			/// ClsContactUs with a fresh snapshot and cleared flags. An empty result still returns
			/// true with an empty list. If an error occurs mid-read, the list keeps the rows read
			/// before it and the method returns false.
			/// </summary>
			public static bool GetRecords(string condition, out ArrayList ContactUsRecords)
			{
				ContactUsRecords=new ArrayList();
				ClsContactUs ContactUs;
				string queryString = "SELECT * FROM [ContactUs]";

				queryString+=" WHERE " + condition;	//add the filter condition

				SqlDataReader dr;
				try
				{					
					if(!sqlEngine.ReadData(queryString,out dr))
						throw new Exception("Error in Get function");

					// A new object is created for each row, so the list never holds two references
					// to the same instance.
					while(dr.Read())
					{												
						ContactUs = new ClsContactUs();

						if(!Convert.IsDBNull(dr[Column_Names.cu_id]))
						{
							ContactUs.cu_id=Convert.ToInt64(dr[Column_Names.cu_id].ToString());
						}
						else
							ContactUs.cu_id=0;
						ContactUs.oldData.cu_id = ContactUs.cu_id;

						if(!Convert.IsDBNull(dr[Column_Names.cu_w_user_id]))
						{
							ContactUs.cu_w_user_id=Convert.ToInt64(dr[Column_Names.cu_w_user_id].ToString());
						}
						else
							ContactUs.cu_w_user_id=0;
						ContactUs.oldData.cu_w_user_id = ContactUs.cu_w_user_id;

						if(!Convert.IsDBNull(dr[Column_Names.cu_name]))
						{
							ContactUs.cu_name=Convert.ToString(dr[Column_Names.cu_name].ToString());
						}
						else
							ContactUs.cu_name=null;
						ContactUs.oldData.cu_name = ContactUs.cu_name;

						if(!Convert.IsDBNull(dr[Column_Names.cu_email]))
						{
							ContactUs.cu_email=Convert.ToString(dr[Column_Names.cu_email].ToString());
						}
						else
							ContactUs.cu_email=null;
						ContactUs.oldData.cu_email = ContactUs.cu_email;

						if(!Convert.IsDBNull(dr[Column_Names.cu_phone]))
						{
							ContactUs.cu_phone=Convert.ToString(dr[Column_Names.cu_phone].ToString());
						}
						else
							ContactUs.cu_phone=null;
						ContactUs.oldData.cu_phone = ContactUs.cu_phone;

						if(!Convert.IsDBNull(dr[Column_Names.cu_message]))
						{
							ContactUs.cu_message=Convert.ToString(dr[Column_Names.cu_message].ToString());
						}
						else
							ContactUs.cu_message=null;
						ContactUs.oldData.cu_message = ContactUs.cu_message;

						if(!Convert.IsDBNull(dr[Column_Names.cu_date]))
						{
							ContactUs.cu_date=Convert.ToDateTime(dr[Column_Names.cu_date].ToString());
						}
						else
							ContactUs.cu_date=new DateTime();
						ContactUs.oldData.cu_date = ContactUs.cu_date;

						ContactUs.ResetChangesFlags();
						ContactUsRecords.Add(ContactUs);
					}

					dr.Close();
					return true;
				}
				catch(Exception ez)
				{
					if(debugMode)
						MessageBox.Show(ez.Message); 
					if(debugExceptionsMode) throw ez; 
				}
				return false;
			}
			/// <summary>
			/// Uses the same per-row mapping as GetRecords but has no WHERE clause, so it loads the
			/// whole ContactUs table in one pass; an empty table gives true and an empty list.
			/// </summary>
			public static bool GetAll(out ArrayList ContactUsRecords)
			{
				ContactUsRecords=new ArrayList();
				ClsContactUs ContactUs;
				string queryString = "SELECT * FROM [ContactUs]";

				SqlDataReader dr;
				try
				{					
					if(!sqlEngine.ReadData(queryString,out dr))
						throw new Exception("Error in Get function");

					while(dr.Read())
					{												
						ContactUs = new ClsContactUs();

						if(!Convert.IsDBNull(dr[Column_Names.cu_id]))
						{
							ContactUs.cu_id=Convert.ToInt64(dr[Column_Names.cu_id].ToString());
						}
						else
							ContactUs.cu_id=0;
						ContactUs.oldData.cu_id = ContactUs.cu_id;

						if(!Convert.IsDBNull(dr[Column_Names.cu_w_user_id]))
						{
							ContactUs.cu_w_user_id=Convert.ToInt64(dr[Column_Names.cu_w_user_id].ToString());
						}
						else
							ContactUs.cu_w_user_id=0;
						ContactUs.oldData.cu_w_user_id = ContactUs.cu_w_user_id;

						if(!Convert.IsDBNull(dr[Column_Names.cu_name]))
						{
							ContactUs.cu_name=Convert.ToString(dr[Column_Names.cu_name].ToString());
						}
						else
							ContactUs.cu_name=null;
						ContactUs.oldData.cu_name = ContactUs.cu_name;

						if(!Convert.IsDBNull(dr[Column_Names.cu_email]))
						{
							ContactUs.cu_email=Convert.ToString(dr[Column_Names.cu_email].ToString());
						}
						else
							ContactUs.cu_email=null;
						ContactUs.oldData.cu_email = ContactUs.cu_email;

						if(!Convert.IsDBNull(dr[Column_Names.cu_phone]))
						{
							ContactUs.cu_phone=Convert.ToString(dr[Column_Names.cu_phone].ToString());
						}
						else
							ContactUs.cu_phone=null;
						ContactUs.oldData.cu_phone = ContactUs.cu_phone;

						if(!Convert.IsDBNull(dr[Column_Names.cu_message]))
						{
							ContactUs.cu_message=Convert.ToString(dr[Column_Names.cu_message].ToString());
						}
						else
							ContactUs.cu_message=null;
						ContactUs.oldData.cu_message = ContactUs.cu_message;

						if(!Convert.IsDBNull(dr[Column_Names.cu_date]))
						{
							ContactUs.cu_date=Convert.ToDateTime(dr[Column_Names.cu_date].ToString());
						}
						else
							ContactUs.cu_date=new DateTime();
						ContactUs.oldData.cu_date = ContactUs.cu_date;

						ContactUs.ResetChangesFlags();
						ContactUsRecords.Add(ContactUs);
					}

					dr.Close();
					if(ContactUsRecords.Count == 0)
						ContactUs = null;
					return true;
				}
				catch(Exception ez)
				{
					if(debugMode)
						MessageBox.Show(ez.Message); 
					if(debugExceptionsMode) throw ez; 
				}
				return false;
			}
		}
		#region Events

		/// <summary>
		/// Snapshot of the values last read from or written to the database. Its initial values
		/// match the fallbacks the loaders use for database null, so a new object and one loaded
		/// from an all-null row start with the same snapshot.
		/// </summary>
		[Serializable]
		class OldData
		{
			public Int64 cu_id = 0;
			public Int64 cu_w_user_id = 0;
			public string cu_name = null;
			public string cu_email = null;
			public string cu_phone = null;
			public string cu_message = null;
			public DateTime cu_date = new DateTime();
		}
		#endregion

		/// <summary>
		/// Writes back only the fields whose _changed flag is set, to the row identified by cu_id,
		/// which itself is never part of SET. It returns true when there was nothing to write or
		/// the command succeeded. If the command fails before the snapshot refresh, the flags and
		/// oldData stay as they were, so a retry resends the same changes.
		/// </summary>
		public bool Update()
		{
			string queryString = "UPDATE [ContactUs] SET ";
			string s;

			SqlParameter param;
			ArrayList parameters = new ArrayList();
			try{
				s="";

				// cu_w_user_id is written as an inline N'...' literal of its numeric text instead
				// of a parameter, for example cu_w_user_id=N'15',.
				if(cu_w_user_id_changed)
				{
					s+= "cu_w_user_id=N'" + df_cu_w_user_id.ToString() + "',";
				}

				if(cu_name_changed)
				{
					// For the string columns a null value becomes an explicit SQL null, while a
					// non-null value is sent as a named SqlParameter, so its text never becomes
					// part of the statement.
					if(df_cu_name == null){
						s += "cu_name=null,";
					}
					else
					{
						param = new SqlParameter("@cu_name", df_cu_name);
						parameters.Add(param);
						s+= "cu_name=@cu_name,";
					}
				}

				if(cu_email_changed)
				{
					if(df_cu_email == null){
						s += "cu_email=null,";
					}
					else
					{
						param = new SqlParameter("@cu_email", df_cu_email);
						parameters.Add(param);
						s+= "cu_email=@cu_email,";
					}
				}

				if(cu_phone_changed)
				{
					if(df_cu_phone == null){
						s += "cu_phone=null,";
					}
					else
					{
						param = new SqlParameter("@cu_phone", df_cu_phone);
						parameters.Add(param);
						s+= "cu_phone=@cu_phone,";
					}
				}

				if(cu_message_changed)
				{
					if(df_cu_message == null){
						s += "cu_message=null,";
					}
					else
					{
						param = new SqlParameter("@cu_message", df_cu_message);
						parameters.Add(param);
						s+= "cu_message=@cu_message,";
					}
				}

				if(cu_date_changed)
				{
					// The date is inlined in yyyy-MM-ddTHH:mm:ss.fff form using the invariant
					// culture, so the literal keeps milliseconds and does not depend on the
					// machine's regional settings.
					s+= "cu_date=N'" + df_cu_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
				}

				if(s=="")
				{
					s="";//no attribute has been set; nothing to update; return true to indicate successful completion
					return true;
				}

				// Worked example: with only cu_name changed to "Ann" and cu_id 42, s is
				// "cu_name=@cu_name,". The trailing comma is cut next, and the WHERE step builds "
				// WHERE cu_id='42' AND " and drops its last five characters. The result is UPDATE
				// [ContactUs] SET cu_name=@cu_name WHERE cu_id='42' with one parameter.
				queryString = queryString + s;

				if(queryString[queryString.Length-1]==',') queryString = queryString.Substring(0,queryString.Length-1);//remove the last , in queryString

				s=" WHERE ";
				s=s+"cu_id='" + df_cu_id.ToString() + "' AND ";
				s=s.Substring(0,s.Length-5);//remove the last " AND " in "conditions"
				queryString += s;

				// The overload without parameters is used when every changed value was inlined or
				// null, such as a change to cu_w_user_id alone.
				if(parameters.Count == 0)
				{
					if(!sqlEngine.NonQueryCommand(queryString))
						throw new Exception("Error in Update function");
				}
				else
				{
					if(!sqlEngine.NonQueryCommand(queryString,parameters))
						throw new Exception("Error in Update function");
				}

				// The snapshot is refreshed only after the command succeeds, so it keeps matching
				// the stored row.
				oldData.cu_id = cu_id;
				oldData.cu_w_user_id = cu_w_user_id;
				oldData.cu_name = cu_name;
				oldData.cu_email = cu_email;
				oldData.cu_phone = cu_phone;
				oldData.cu_message = cu_message;
				oldData.cu_date = cu_date;

				ResetChangesFlags();//implemented in the partial class



				// Replicate receives the exact statement and parameter list that were just
				// executed.
				if(replicationActive)//next operation is rpelicated only if the current operation is to be replicated
					if(ClsFenmevik.replicationActive)//both, the replication status and the current operation replication status need to be true
						if(parameters.Count == 0)
							Replicate(queryString);
						else
							Replicate(queryString,parameters);
				
				return true;
			}
			catch(Exception ex)
			{
				if(debugMode)
					MessageBox.Show(ex.Message); 
				if(debugExceptionsMode) throw ex; 
			}
			return false;

		}
		/// <summary>
		/// Builds the same UPDATE as Update but does not run it. The statement is appended to
		/// transactions, and its parameter list, empty or not, to parameters, so entry i of one
		/// list always belongs to entry i of the other. When nothing changed, nothing is appended
		/// and the method returns true.
		/// </summary>
		public bool UpdateSqlCommands(
			ref  System.Collections.ArrayList transactions,
			ref  System.Collections.ArrayList parameters
			)
		{
			string queryString = "UPDATE [ContactUs] SET ";
			string s;

			SqlParameter param;
			// A separate list for each statement keeps this command's parameters apart from those
			// already queued by other objects in the same batch.
			System.Collections.ArrayList tempParameters = new ArrayList();
			try{
				s="";

				if(cu_w_user_id_changed)
				{
					s+= "cu_w_user_id=N'" + df_cu_w_user_id.ToString() + "',";
				}

				if(cu_name_changed)
				{
					if(df_cu_name == null){
						s += "cu_name=null,";
					}
					else
					{
						param = new SqlParameter("@cu_name", df_cu_name);
						tempParameters.Add(param);
						s+= "cu_name=@cu_name,";
					}
				}

				if(cu_email_changed)
				{
					if(df_cu_email == null){
						s += "cu_email=null,";
					}
					else
					{
						param = new SqlParameter("@cu_email", df_cu_email);
						tempParameters.Add(param);
						s+= "cu_email=@cu_email,";
					}
				}

				if(cu_phone_changed)
				{
					if(df_cu_phone == null){
						s += "cu_phone=null,";
					}
					else
					{
						param = new SqlParameter("@cu_phone", df_cu_phone);
						tempParameters.Add(param);
						s+= "cu_phone=@cu_phone,";
					}
				}

				if(cu_message_changed)
				{
					if(df_cu_message == null){
						s += "cu_message=null,";
					}
					else
					{
						param = new SqlParameter("@cu_message", df_cu_message);
						tempParameters.Add(param);
						s+= "cu_message=@cu_message,";
					}
				}

				if(cu_date_changed)
				{
					s+= "cu_date=N'" + df_cu_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
				}

				if(s=="")
				{
					s="";//no attribute has been set; nothing to update; return true to indicate successful completion
					return true;
				}

				queryString = queryString + s;

				if(queryString[queryString.Length-1]==',') queryString = queryString.Substring(0,queryString.Length-1);//remove the last , in queryString

				s=" WHERE ";
				s=s+"cu_id='" + df_cu_id.ToString() + "' AND ";
				s=s.Substring(0,s.Length-5);//remove the last " AND " in "conditions"
				queryString += s;

				transactions.Add(queryString);
				parameters.Add(tempParameters);


				// The snapshot and flags are updated as soon as the command is queued, not when
				// the batch runs, so from this point the object reports no pending changes.
				oldData.cu_id = cu_id;
				oldData.cu_w_user_id = cu_w_user_id;
				oldData.cu_name = cu_name;
				oldData.cu_email = cu_email;
				oldData.cu_phone = cu_phone;
				oldData.cu_message = cu_message;
				oldData.cu_date = cu_date;

				ResetChangesFlags();//implemented in the partial class



				// ReplicateSqlCommands gets the queued statement, its parameters when there are
				// any, and the same ref lists.
				if(replicationActive)//next operation is rpelicated only if the current operation is to be replicated
					if(ClsFenmevik.replicationActive)//both, the replication status and the current operation replication status need to be true
						if(tempParameters.Count == 0)
							ReplicateSqlCommands(queryString,ref transactions,ref parameters);
						else
							ReplicateSqlCommands(queryString,tempParameters,ref transactions,ref parameters);
				
				return true;
			}
			catch(Exception ex)
			{
				if(debugMode)
					MessageBox.Show(ex.Message); 
				if(debugExceptionsMode) throw ex; 
			}
			return false;

		}
	}
}
