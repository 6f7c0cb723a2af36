/*
 * Maps rows of the ContactUs table to ClsContactUs objects and writes inserts or deletes back,
 * either at once or as queued SQL text. Property setters keep an oldData snapshot and per-column
 * changed flags. Every loader copies each column through the setters, mirrors it into oldData and
 * then clears the flags, so a freshly read object reports no pending changes. Add and
 * AddSqlCommands insert only the flagged columns, then refresh the snapshot and clear the flags.
 * The first, last, next and previous lookups build SQL text and reuse the GetRecord overloads,
 * which read only the first row. Each write is also handed to Replicate or ReplicateSqlCommands
 * when both replication switches are on.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

public static partial class ClsFenmevik
{
	public partial class ClsContactUs
	{
        /// <summary>
        /// Runs each SQL text in relationshipChecks through sqlEngine.DataExists. The return value
        /// says whether the checks ran without error, and the out flag carries the answer. It stops
        /// at the first check that finds data and returns true with the flag set. If no check finds
        /// data, the flag ends as false. With an empty list the loop never runs, and the flag keeps
        /// its starting value of true.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
	{
		dependancyExists = true;
		try
		{
foreach(string relationshipCheck in relationshipChecks)
{
// A failing check returns false at once, and dependancyExists keeps whatever DataExists set.
if (!sqlEngine.DataExists(relationshipCheck, out dependancyExists))
			{
				return false;
			}
			if (dependancyExists) return true;
}
			return true;
		}
		catch (Exception e)
		{
			// This is the error pattern shared by every method here. With debugMode on, the
			// message is shown in a message box. With debugExceptionsMode on, the exception is
			// rethrown to the caller. With both off, the method falls through to return false.
			if(debugMode)System.Windows.Forms.MessageBox.Show(e.Message);
			if (debugExceptionsMode) throw e;
		}
		return false;
	}
		/// <summary>
		/// Exposed through BasicQueryString. The query methods below build their SELECT from
		/// literal text, so changing this value does not alter what they read.
		/// </summary>
		private string basicQueryString = @"SELECT * FROM [ContactUs]";
		/// <summary>
		/// The caller fills this list with SQL texts. DependanciesExist passes each one in turn to
		/// DataExists.
		/// </summary>
		public ArrayList relationshipChecks = new ArrayList();
		 public override string ToString() 
		{
			return "ContactUs";
		}
		public string BasicQueryString { get { return basicQueryString; } set { basicQueryString = value; } }
		/// <summary>
		/// The setter writes oldData as well but raises no changed flag, so Add and AddSqlCommands
		/// never put cu_id into an INSERT.
		/// </summary>
		public long cu_id
		{
			get { return df_cu_id; }
			set { df_cu_id = value; oldData.cu_id = value;}
		}
		/// <summary>
		/// Unlike the text and date setters, this one raises its flag on every assignment, even
		/// when the value is the same.
		/// </summary>
		public long cu_w_user_id
		{
			get { return df_cu_w_user_id; }
			set { df_cu_w_user_id=value; 
		oldData.cu_w_user_id = value; cu_w_user_id_changed = true; }
		}
		/// <summary>
		/// The comparison is against oldData, which every effective set also updates. It therefore
		/// compares with the last value set or loaded, not with the database. Example: loaded "a",
		/// set to "b" raises the flag. Setting "a" afterwards also differs from "b", so the flag
		/// stays raised until ResetChangesFlags. Setting null while oldData holds null changes
		/// nothing.
		/// </summary>
		public string cu_name
		{
			get { return df_cu_name; }
			set { if(oldData.cu_name !=value)
			{
				df_cu_name=value; 
		oldData.cu_name = value; cu_name_changed = true; }
		}}
		public string cu_email
		{
			get { return df_cu_email; }
			set { if(oldData.cu_email !=value)
			{
				df_cu_email=value; 
		oldData.cu_email = value; cu_email_changed = true; }
		}}
		public string cu_phone
		{
			get { return df_cu_phone; }
			set { if(oldData.cu_phone !=value)
			{
				df_cu_phone=value; 
		oldData.cu_phone = value; cu_phone_changed = true; }
		}}
		public string cu_message
		{
			get { return df_cu_message; }
			set { if(oldData.cu_message !=value)
			{
				df_cu_message=value; 
		oldData.cu_message = value; cu_message_changed = true; }
		}}
		/// <summary>
		/// Follows the same rule as the text setters, with DateTime values compared by value.
		/// </summary>
		public DateTime cu_date
		{
			get { return df_cu_date; }
			set { if(oldData.cu_date !=value)
			{
				df_cu_date=value; 
		oldData.cu_date = value; cu_date_changed = true; }
		}}

		/// <summary>
		/// This is a per-instance snapshot. Setters write it on each effective change, and loaders
		/// and Add overwrite it with the stored values.
		/// </summary>
		private OldData oldData = new OldData();
		/// <summary>
		/// These flags are public so callers can inspect or force them. The cu_id setter never
		/// raises cu_id_changed, and no insert reads it.
		/// </summary>
		public bool cu_id_changed = false;
		public bool cu_w_user_id_changed = false;
		public bool cu_name_changed = false;
		public bool cu_email_changed = false;
		public bool cu_phone_changed = false;
		public bool cu_message_changed = false;
		public bool cu_date_changed = false;
		/// <summary>
		/// Called after every load and every successful or queued insert. This way properties
		/// assigned while copying a row do not look like user edits.
		/// </summary>
		public void ResetChangesFlags()
		{
cu_id_changed = false;
cu_w_user_id_changed = false;
cu_name_changed = false;
cu_email_changed = false;
cu_phone_changed = false;
cu_message_changed = false;
cu_date_changed = false;
		}
        public ClsContactUs()
        {
        }

		/// <summary>
		/// Assigning through the property also sets oldData.cu_id, which prepares the object for
		/// GetRecord(), Delete or GetRecord(out) on that key.
		/// </summary>
		public ClsContactUs(long cu_id)
        {
			this.cu_id = cu_id;
		}
		/// <summary>
		/// Reads the single next row from a reader the caller already opened, and leaves that
		/// reader open for the caller to close. A missing row gives a null record with a result of
		/// true. An error gives null with false, so null alone does not tell the two cases apart.
		/// </summary>
		public bool GetRecord(SqlDataReader dr, out ClsContactUs ContactUs)
		{
			ContactUs = new ClsContactUs();
			try
			{
            // Only one Read is done, so with an ordered query this is the first row in that order.
            if (dr.Read())
			{
// A DBNull maps to 0 for numbers, null for text and default(DateTime) for the date. Other values
// are converted through their string form.
if (!Convert.IsDBNull(dr["cu_id"]))
{
					ContactUs.cu_id=(Convert.ToInt64(dr["cu_id"].ToString()));
}else
{
					ContactUs.cu_id=(0);
}
ContactUs.oldData.cu_id=ContactUs.cu_id;if (!Convert.IsDBNull(dr["cu_w_user_id"]))
{
					ContactUs.cu_w_user_id=(Convert.ToInt64(dr["cu_w_user_id"].ToString()));
}else
{
					ContactUs.cu_w_user_id=(0);
}
ContactUs.oldData.cu_w_user_id=ContactUs.cu_w_user_id;if (!Convert.IsDBNull(dr["cu_name"]))
{
					ContactUs.cu_name=((Convert.ToString(dr["cu_name"].ToString())));
}else
{
					ContactUs.cu_name=(null);
}
ContactUs.oldData.cu_name=ContactUs.cu_name;if (!Convert.IsDBNull(dr["cu_email"]))
{
					ContactUs.cu_email=((Convert.ToString(dr["cu_email"].ToString())));
}else
{
					ContactUs.cu_email=(null);
}
ContactUs.oldData.cu_email=ContactUs.cu_email;if (!Convert.IsDBNull(dr["cu_phone"]))
{
					ContactUs.cu_phone=((Convert.ToString(dr["cu_phone"].ToString())));
}else
{
					ContactUs.cu_phone=(null);
}
ContactUs.oldData.cu_phone=ContactUs.cu_phone;if (!Convert.IsDBNull(dr["cu_message"]))
{
					ContactUs.cu_message=((Convert.ToString(dr["cu_message"].ToString())));
}else
{
					ContactUs.cu_message=(null);
}
ContactUs.oldData.cu_message=ContactUs.cu_message;if (!Convert.IsDBNull(dr["cu_date"]))
{
					ContactUs.cu_date=(Convert.ToDateTime(dr["cu_date"].ToString()));
}else
{
					ContactUs.cu_date=(default(DateTime));
}
// The setters above raised change flags, and this clears them.
ContactUs.oldData.cu_date=ContactUs.cu_date;				ContactUs.ResetChangesFlags();
			}
			else
				ContactUs = null;
			return true;
			}
			catch(Exception e)
			{
				if(debugMode)System.Windows.Forms.MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			ContactUs=null;
			return false;
		}
		/// <summary>
		/// Returns the first row matching a raw SQL condition. Example: "cu_id='5'" gives "SELECT *
		/// FROM [ContactUs] WHERE cu_id='5'". GetNext and GetPrevious append ORDER BY to the
		/// condition, so the first row read is the nearest neighbour.
		/// </summary>
		public bool GetRecord(string condition, out ClsContactUs ContactUs)
		{
			string queryString;
			queryString = @"SELECT * FROM [ContactUs]";
				queryString = queryString + " WHERE " + condition;
            ContactUs = new ClsContactUs();
            GenericDBEngine.SqlEngine sqlEngine2;
            SqlDataReader dr;
            try
			{
            // Opens its own SqlEngine on connectionString instead of using the shared sqlEngine.
            sqlEngine2 = new GenericDBEngine.SqlEngine(connectionString);
            if (!sqlEngine2.ReadData(queryString, out dr))
						throw new Exception("Error in Get function");
            // Extra matching rows are ignored. When nothing matches, ContactUs becomes null and
            // the method still returns true.
            if (dr.Read())
			{
if (!Convert.IsDBNull(dr["cu_id"]))
{
					ContactUs.cu_id=(Convert.ToInt64(dr["cu_id"].ToString()));
}else
{
					ContactUs.cu_id=(0);
}
ContactUs.oldData.cu_id=ContactUs.cu_id;if (!Convert.IsDBNull(dr["cu_w_user_id"]))
{
					ContactUs.cu_w_user_id=(Convert.ToInt64(dr["cu_w_user_id"].ToString()));
}else
{
					ContactUs.cu_w_user_id=(0);
}
ContactUs.oldData.cu_w_user_id=ContactUs.cu_w_user_id;if (!Convert.IsDBNull(dr["cu_name"]))
{
					ContactUs.cu_name=((Convert.ToString(dr["cu_name"].ToString())));
}else
{
					ContactUs.cu_name=(null);
}
ContactUs.oldData.cu_name=ContactUs.cu_name;if (!Convert.IsDBNull(dr["cu_email"]))
{
					ContactUs.cu_email=((Convert.ToString(dr["cu_email"].ToString())));
}else
{
					ContactUs.cu_email=(null);
}
ContactUs.oldData.cu_email=ContactUs.cu_email;if (!Convert.IsDBNull(dr["cu_phone"]))
{
					ContactUs.cu_phone=((Convert.ToString(dr["cu_phone"].ToString())));
}else
{
					ContactUs.cu_phone=(null);
}
ContactUs.oldData.cu_phone=ContactUs.cu_phone;if (!Convert.IsDBNull(dr["cu_message"]))
{
					ContactUs.cu_message=((Convert.ToString(dr["cu_message"].ToString())));
}else
{
					ContactUs.cu_message=(null);
}
ContactUs.oldData.cu_message=ContactUs.cu_message;if (!Convert.IsDBNull(dr["cu_date"]))
{
					ContactUs.cu_date=(Convert.ToDateTime(dr["cu_date"].ToString()));
}else
{
					ContactUs.cu_date=(default(DateTime));
}
ContactUs.oldData.cu_date=ContactUs.cu_date;				ContactUs.ResetChangesFlags();
			}
			else
				ContactUs = null;
            dr.Close();
			return true;
			}
			catch(Exception e)
			{
				if(debugMode)System.Windows.Forms.MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			ContactUs=null;
			return false;
		}

        /// <summary>
        /// Reloads this instance from the row whose cu_id equals df_cu_id, overwriting every field
        /// and the snapshot.
        /// </summary>
        public bool GetRecord()
        {
string condition = " WHERE ";
				condition +="cu_id='" + df_cu_id.ToString() + "' AND ";
// The trailing " AND " is exactly five characters. With df_cu_id 42, " WHERE cu_id='42' AND " is
// cut to " WHERE cu_id='42'".
condition = condition.Substring(0, condition.Length - 5);
            string queryString;
			queryString = @"SELECT * FROM [ContactUs]" +condition;
            GenericDBEngine.SqlEngine sqlEngine2;
            SqlDataReader dr;
			try
			{
            sqlEngine2 = new GenericDBEngine.SqlEngine(connectionString);
			if (!sqlEngine2.ReadData(queryString, out dr))
				throw new Exception("Error in Get function");
			if (dr.Read())
			{
if (!Convert.IsDBNull(dr["cu_id"]))
{
					cu_id=(Convert.ToInt64(dr["cu_id"].ToString()));
}else
{
					cu_id=(0);
}
oldData.cu_id=cu_id;if (!Convert.IsDBNull(dr["cu_w_user_id"]))
{
					cu_w_user_id=(Convert.ToInt64(dr["cu_w_user_id"].ToString()));
}else
{
					cu_w_user_id=(0);
}
oldData.cu_w_user_id=cu_w_user_id;if (!Convert.IsDBNull(dr["cu_name"]))
{
					cu_name=((Convert.ToString(dr["cu_name"].ToString())));
}else
{
					cu_name=(null);
}
oldData.cu_name=cu_name;if (!Convert.IsDBNull(dr["cu_email"]))
{
					cu_email=((Convert.ToString(dr["cu_email"].ToString())));
}else
{
					cu_email=(null);
}
oldData.cu_email=cu_email;if (!Convert.IsDBNull(dr["cu_phone"]))
{
					cu_phone=((Convert.ToString(dr["cu_phone"].ToString())));
}else
{
					cu_phone=(null);
}
oldData.cu_phone=cu_phone;if (!Convert.IsDBNull(dr["cu_message"]))
{
					cu_message=((Convert.ToString(dr["cu_message"].ToString())));
}else
{
					cu_message=(null);
}
oldData.cu_message=cu_message;if (!Convert.IsDBNull(dr["cu_date"]))
{
					cu_date=(Convert.ToDateTime(dr["cu_date"].ToString()));
}else
{
					cu_date=(default(DateTime));
}
oldData.cu_date=cu_date;				ResetChangesFlags();
				 }
				else
				{
					dr.Close();
					// Unlike the out overloads, a missing row here is an error. It lands in the
					// catch and gives false, or a rethrow in debugExceptionsMode.
					throw new Exception("Record not found");
				}
            dr.Close();
			return true;
			}
			catch(Exception e)
			{
				if(debugMode)System.Windows.Forms.MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			return false;
		} 


		/// <summary>
		/// Loads the row for df_cu_id into a new object and leaves this one untouched. A missing
		/// row yields null with true.
		/// </summary>
		public bool GetRecord(out ClsContactUs ContactUs)		{
string condition = " WHERE ";
				condition +="cu_id='" + df_cu_id.ToString() + "' AND ";
condition = condition.Substring(0, condition.Length - 5);
// Pre-setting the key means that even a row with a NULL cu_id is read as 0 before the flags are
// cleared.
ContactUs = new ClsContactUs(df_cu_id);
            string queryString;
			queryString = @"SELECT * FROM [ContactUs]" +condition;
            GenericDBEngine.SqlEngine sqlEngine2;
            SqlDataReader dr;
			try
			{
            sqlEngine2 = new GenericDBEngine.SqlEngine(connectionString);
			if (!sqlEngine2.ReadData(queryString, out dr))
				throw new Exception("Error in Get function");
			if (dr.Read())
			{
if (!Convert.IsDBNull(dr["cu_id"]))
{
					ContactUs.cu_id=(Convert.ToInt64(dr["cu_id"].ToString()));
}else
{
					ContactUs.cu_id=(0);
}
ContactUs.oldData.cu_id=ContactUs.cu_id;if (!Convert.IsDBNull(dr["cu_w_user_id"]))
{
					ContactUs.cu_w_user_id=(Convert.ToInt64(dr["cu_w_user_id"].ToString()));
}else
{
					ContactUs.cu_w_user_id=(0);
}
ContactUs.oldData.cu_w_user_id=ContactUs.cu_w_user_id;if (!Convert.IsDBNull(dr["cu_name"]))
{
					ContactUs.cu_name=((Convert.ToString(dr["cu_name"].ToString())));
}else
{
					ContactUs.cu_name=(null);
}
ContactUs.oldData.cu_name=ContactUs.cu_name;if (!Convert.IsDBNull(dr["cu_email"]))
{
					ContactUs.cu_email=((Convert.ToString(dr["cu_email"].ToString())));
}else
{
					ContactUs.cu_email=(null);
}
ContactUs.oldData.cu_email=ContactUs.cu_email;if (!Convert.IsDBNull(dr["cu_phone"]))
{
					ContactUs.cu_phone=((Convert.ToString(dr["cu_phone"].ToString())));
}else
{
					ContactUs.cu_phone=(null);
}
ContactUs.oldData.cu_phone=ContactUs.cu_phone;if (!Convert.IsDBNull(dr["cu_message"]))
{
					ContactUs.cu_message=((Convert.ToString(dr["cu_message"].ToString())));
}else
{
					ContactUs.cu_message=(null);
}
ContactUs.oldData.cu_message=ContactUs.cu_message;if (!Convert.IsDBNull(dr["cu_date"]))
{
					ContactUs.cu_date=(Convert.ToDateTime(dr["cu_date"].ToString()));
}else
{
					ContactUs.cu_date=(default(DateTime));
}
ContactUs.oldData.cu_date=ContactUs.cu_date;				ContactUs.ResetChangesFlags();
				 }
				else
					ContactUs=null;
            dr.Close();
			return true;
			}
			catch(Exception e)
			{
				if(debugMode)System.Windows.Forms.MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			ContactUs=null;
			return false;
		} 

		/// <summary>
		/// Collects every row matching a raw SQL condition, using the shared sqlEngine.
		/// </summary>
		public bool GetRecords(string condition, out ArrayList ContactUsRecords)
		{
			// The list is created before the try. On failure the caller gets false with the rows
			// read so far. No match gives an empty list and true.
			ContactUsRecords = new ArrayList();
			ClsContactUs tempContactUs;
            string queryString;
			queryString = @"SELECT * FROM [ContactUs]";
            queryString = queryString + " WHERE " + condition;
            SqlDataReader dr;
            try
			{
            if (!sqlEngine.ReadData(queryString, out dr))
						throw new Exception("Error in Get function");
            while (dr.Read())
			{
				// Each row gets a fresh object, so the entries share no snapshot or flags.
				tempContactUs = new ClsContactUs();
if (!Convert.IsDBNull(dr["cu_id"]))
{
					tempContactUs.cu_id=(Convert.ToInt64(dr["cu_id"].ToString()));
}else
{
					tempContactUs.cu_id=(0);
}
tempContactUs.oldData.cu_id=tempContactUs.cu_id;if (!Convert.IsDBNull(dr["cu_w_user_id"]))
{
					tempContactUs.cu_w_user_id=(Convert.ToInt64(dr["cu_w_user_id"].ToString()));
}else
{
					tempContactUs.cu_w_user_id=(0);
}
tempContactUs.oldData.cu_w_user_id=tempContactUs.cu_w_user_id;if (!Convert.IsDBNull(dr["cu_name"]))
{
					tempContactUs.cu_name=((Convert.ToString(dr["cu_name"].ToString())));
}else
{
					tempContactUs.cu_name=(null);
}
tempContactUs.oldData.cu_name=tempContactUs.cu_name;if (!Convert.IsDBNull(dr["cu_email"]))
{
					tempContactUs.cu_email=((Convert.ToString(dr["cu_email"].ToString())));
}else
{
					tempContactUs.cu_email=(null);
}
tempContactUs.oldData.cu_email=tempContactUs.cu_email;if (!Convert.IsDBNull(dr["cu_phone"]))
{
					tempContactUs.cu_phone=((Convert.ToString(dr["cu_phone"].ToString())));
}else
{
					tempContactUs.cu_phone=(null);
}
tempContactUs.oldData.cu_phone=tempContactUs.cu_phone;if (!Convert.IsDBNull(dr["cu_message"]))
{
					tempContactUs.cu_message=((Convert.ToString(dr["cu_message"].ToString())));
}else
{
					tempContactUs.cu_message=(null);
}
tempContactUs.oldData.cu_message=tempContactUs.cu_message;if (!Convert.IsDBNull(dr["cu_date"]))
{
					tempContactUs.cu_date=(Convert.ToDateTime(dr["cu_date"].ToString()));
}else
{
					tempContactUs.cu_date=(default(DateTime));
}
tempContactUs.oldData.cu_date=tempContactUs.cu_date;				tempContactUs.ResetChangesFlags();
                ContactUsRecords.Add(tempContactUs);
            }
            dr.Close();
			return true;
			}
			catch(Exception e)
			{
				if(debugMode)System.Windows.Forms.MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			return false;
		}

		/// <summary>
		/// Same as GetRecords but with no WHERE clause. An empty table gives an empty list and
		/// true.
		/// </summary>
		public bool GetAll(out ArrayList ContactUsRecords)
		{
			ContactUsRecords = new ArrayList();
			ClsContactUs tempContactUs;
            string queryString;
			queryString = @"SELECT * FROM [ContactUs]";
            SqlDataReader dr;

			try
			{
            if (!sqlEngine.ReadData(queryString, out dr))
						throw new Exception("Error in Get function");
			while (dr.Read())
			{
				tempContactUs = new ClsContactUs();
if (!Convert.IsDBNull(dr["cu_id"]))
{
					tempContactUs.cu_id=(Convert.ToInt64(dr["cu_id"].ToString()));
}else
{
					tempContactUs.cu_id=(0);
}
tempContactUs.oldData.cu_id=tempContactUs.cu_id;if (!Convert.IsDBNull(dr["cu_w_user_id"]))
{
					tempContactUs.cu_w_user_id=(Convert.ToInt64(dr["cu_w_user_id"].ToString()));
}else
{
					tempContactUs.cu_w_user_id=(0);
}
tempContactUs.oldData.cu_w_user_id=tempContactUs.cu_w_user_id;if (!Convert.IsDBNull(dr["cu_name"]))
{
					tempContactUs.cu_name=((Convert.ToString(dr["cu_name"].ToString())));
}else
{
					tempContactUs.cu_name=(null);
}
tempContactUs.oldData.cu_name=tempContactUs.cu_name;if (!Convert.IsDBNull(dr["cu_email"]))
{
					tempContactUs.cu_email=((Convert.ToString(dr["cu_email"].ToString())));
}else
{
					tempContactUs.cu_email=(null);
}
tempContactUs.oldData.cu_email=tempContactUs.cu_email;if (!Convert.IsDBNull(dr["cu_phone"]))
{
					tempContactUs.cu_phone=((Convert.ToString(dr["cu_phone"].ToString())));
}else
{
					tempContactUs.cu_phone=(null);
}
tempContactUs.oldData.cu_phone=tempContactUs.cu_phone;if (!Convert.IsDBNull(dr["cu_message"]))
{
					tempContactUs.cu_message=((Convert.ToString(dr["cu_message"].ToString())));
}else
{
					tempContactUs.cu_message=(null);
}
tempContactUs.oldData.cu_message=tempContactUs.cu_message;if (!Convert.IsDBNull(dr["cu_date"]))
{
					tempContactUs.cu_date=(Convert.ToDateTime(dr["cu_date"].ToString()));
}else
{
					tempContactUs.cu_date=(default(DateTime));
}
tempContactUs.oldData.cu_date=tempContactUs.cu_date;				tempContactUs.ResetChangesFlags();
				ContactUsRecords.Add(tempContactUs);
                 }
			dr.Close();
			return true;
			}
			catch(Exception e)
			{
				if(debugMode)System.Windows.Forms.MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			return false;
		}
        /// <summary>
        /// Wraps a column name in brackets, doubling any ']' inside it. An already bracketed name
        /// is unwrapped first, so it is not wrapped twice. Example: "cu_name" gives "[cu_name]",
        /// and "[a]]b]" unwraps to "a]b" and comes back as "[a]]b]". A null name gives "[]".
        /// </summary>
        private static string QuoteColumnName(string colName)
        {
            string name = colName ?? "";
            if (name.Length > 1 && name.StartsWith("[") && name.EndsWith("]"))
                name = name.Substring(1, name.Length - 2).Replace("]]", "]");
            return "[" + name.Replace("]", "]]") + "]";
        }
        /// <summary>
        /// Produces a T-SQL string literal with single quotes doubled. Example: it's gives 'it''s',
        /// and null gives ''.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }
        /// <summary>
        /// Builds "[col]&gt;'value' ORDER BY [col]" for GetRecord, which returns the first row in
        /// ascending order, the nearest one after cmpValue. The value is always sent as a string
        /// literal.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsContactUs nextRecord)
        {
            return GetRecord(QuoteColumnName(colName) + ">" + QuoteLiteral(cmpValue) + " ORDER BY " + QuoteColumnName(colName), out nextRecord);
        }
        /// <summary>
        /// sqlCondition sits between AND and ORDER BY without parentheses. A condition containing
        /// OR therefore groups under SQL's rule that AND binds tighter.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsContactUs nextRecord)
        {
            return GetRecord(QuoteColumnName(colName) + ">" + QuoteLiteral(cmpValue) + " AND " + sqlCondition + " ORDER BY " + QuoteColumnName(colName), out nextRecord);
        }
        /// <summary>
        /// Mirror of GetNext. Rows below cmpValue are sorted descending, so the first row read is
        /// the nearest earlier one.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsContactUs prevRecord)
        {
            return GetRecord(QuoteColumnName(colName) + "<" + QuoteLiteral(cmpValue) + " ORDER BY " + QuoteColumnName(colName) + " DESC", out prevRecord);
        }
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsContactUs prevRecord)
        {
            return GetRecord(QuoteColumnName(colName) + "<" + QuoteLiteral(cmpValue) + " AND " + sqlCondition + " ORDER BY " + QuoteColumnName(colName) + " DESC", out prevRecord);
        }
        /// <summary>
        /// Only the column name is quoted. A failed ReadData returns false with a null record. An
        /// empty table returns true with a null record.
        /// </summary>
        public bool GetFirst(string colName, out ClsContactUs firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData(@"SELECT * FROM [ContactUs] ORDER BY " + QuoteColumnName(colName), out dr))
                return false;
            // This throw is outside any try, so it reaches the caller instead of following the
            // debug-flag pattern.
            if (!GetRecord(dr, out firstRecord))
                throw new Exception("Error in Get function");
            dr.Close();
			return true;
        }
        /// <summary>
        /// sqlCondition is inserted after WHERE as raw SQL, and the column is quoted through
        /// QuoteColumnName.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsContactUs firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData(@"SELECT * FROM [ContactUs] WHERE " + sqlCondition + " ORDER BY " + QuoteColumnName(colName), out dr))
                return false;
            if (!GetRecord(dr,out firstRecord))
                throw new Exception("Error in Get function");
            dr.Close();
			return true;
        }
        /// <summary>
        /// A descending order makes the last row the first one read, so the same single-row
        /// GetRecord path serves GetFirst and GetLast.
        /// </summary>
        public bool GetLast(string colName, out ClsContactUs lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData(@"SELECT * FROM [ContactUs] ORDER BY " + QuoteColumnName(colName) + " DESC", out dr))
                return false;
            if (!GetRecord(dr, out lastRecord))
                throw new Exception("Error in Get function");
            dr.Close();
			return true;
        }

        public bool GetLast(string colName, string sqlCondition, out ClsContactUs lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            if (!sqlEngine.ReadData(@"SELECT * FROM [ContactUs] WHERE " + sqlCondition + " ORDER BY " + QuoteColumnName(colName) + " DESC", out dr))
                return false;
            if (!GetRecord(dr, out lastRecord))
                throw new Exception("Error in Get function");
            dr.Close();
			return true;
        }


		/// <summary>
		/// Inserts a row from the flagged columns and stores the new identity in cu_id. If no
		/// column is flagged, nothing is written and the call returns true with cu_id unchanged.
		/// </summary>
		public bool Add()
		{
			string insertStatement = "";
			string insertStatement0 = "";
string insertStatement2 = "";
			ArrayList parameters = new ArrayList();
		try
		{
   if (cu_w_user_id_changed)
   {
         insertStatement2 +="cu_w_user_id,";
         // The user id is embedded as an N'...' literal built from ToString(), not as a parameter.
         insertStatement0 += "N'" + cu_w_user_id.ToString() + "',";
   }
   if (cu_name_changed)
   {
         insertStatement2 +="cu_name,";
         insertStatement0 += "@cu_name,";
         // Text columns go through SqlParameters, and null is stored as an empty string, not NULL.
         parameters.Add(new SqlParameter("@cu_name", cu_name ?? ""));
   }
   if (cu_email_changed)
   {
         insertStatement2 +="cu_email,";
         insertStatement0 += "@cu_email,";
         parameters.Add(new SqlParameter("@cu_email", cu_email ?? ""));
   }
   if (cu_phone_changed)
   {
         insertStatement2 +="cu_phone,";
         insertStatement0 += "@cu_phone,";
         parameters.Add(new SqlParameter("@cu_phone", cu_phone ?? ""));
   }
   if (cu_message_changed)
   {
         insertStatement2 +="cu_message,";
         insertStatement0 += "@cu_message,";
         parameters.Add(new SqlParameter("@cu_message", cu_message ?? ""));
   }
   if (cu_date_changed)
   {
         insertStatement2 +="cu_date,";
         // The date uses an invariant ISO-like pattern, so the literal does not depend on the
         // machine culture.
         insertStatement0 += "N'" + cu_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
   }
            if (insertStatement2 == "")
            {
                return true;
            }
            // Each fragment ends in a comma, and removing the last character leaves a valid list.
            insertStatement2 = insertStatement2.Substring(0, insertStatement2.Length - 1);
			insertStatement0 = insertStatement0.Substring(0, insertStatement0.Length - 1);
			// Appending "select @@identity" makes the batch return the new identity through
			// ExecuteScalar.
			insertStatement = @"INSERT INTO [ContactUs] (" + insertStatement2 + ") VALUES (" + insertStatement0 + ") select @@identity";
 // Both branches use ExecuteScalar, with the parameter list passed only when a text column added
 // one.
 if (parameters.Count == 0)
 {
			this.cu_id = long.Parse(sqlEngine.ExecuteScalar(insertStatement).ToString());
			// An identity of zero or less is treated as failure and skips replication and the
			// snapshot.
			if (!(this.cu_id > 0))
				throw new Exception("Error in Add function, can not execute sql statement");
}
else
{
			this.cu_id = long.Parse(sqlEngine.ExecuteScalar(insertStatement, parameters).ToString());
			if (!(this.cu_id > 0))
				throw new Exception("Error in Add function, can not execute sql statement");
}
			// Replication runs only when both switches are true. It receives the same text,
			// including the identity select, and the same parameter list.
			if (ClsFenmevik.replicationActive)if (replicationActive)if (parameters.Count == 0)Replicate(insertStatement);else Replicate(insertStatement, parameters);
			// The snapshot is refreshed after the insert, so later comparisons start from the
			// stored values.
			oldData.cu_id = cu_id;
			oldData.cu_w_user_id = cu_w_user_id;
			oldData.cu_name = cu_name;
			oldData.cu_email = cu_email;
			oldData.cu_phone = cu_phone;
			oldData.cu_message = cu_message;
			oldData.cu_date = cu_date;
			ResetChangesFlags();	
			return true;
		}
		catch (Exception e)
		{
			if(debugMode)System.Windows.Forms.MessageBox.Show(e.Message);
			if (debugExceptionsMode) throw e;
		}
		return false;
	}
			/// <summary>
			/// Builds the same INSERT as Add but appends it to the caller's queue instead of
			/// running it. No identity is read, so cu_id is not updated.
			/// </summary>
			public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string insertStatement = "";
			string insertStatement0 = "";
string insertStatement2 = "";
			ArrayList commandParameters = new ArrayList();
		try
		{
   if (cu_w_user_id_changed)
   {
         insertStatement2 +="cu_w_user_id,";
         insertStatement0 += "N'" + cu_w_user_id.ToString() + "',";
   }
   if (cu_name_changed)
   {
         insertStatement2 +="cu_name,";
         insertStatement0 += "@cu_name,";
         commandParameters.Add(new SqlParameter("@cu_name", cu_name ?? ""));
   }
   if (cu_email_changed)
   {
         insertStatement2 +="cu_email,";
         insertStatement0 += "@cu_email,";
         commandParameters.Add(new SqlParameter("@cu_email", cu_email ?? ""));
   }
   if (cu_phone_changed)
   {
         insertStatement2 +="cu_phone,";
         insertStatement0 += "@cu_phone,";
         commandParameters.Add(new SqlParameter("@cu_phone", cu_phone ?? ""));
   }
   if (cu_message_changed)
   {
         insertStatement2 +="cu_message,";
         insertStatement0 += "@cu_message,";
         commandParameters.Add(new SqlParameter("@cu_message", cu_message ?? ""));
   }
   if (cu_date_changed)
   {
         insertStatement2 +="cu_date,";
         insertStatement0 += "N'" + cu_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
   }
            if (insertStatement2 == "")
            {
                return true;
            }
            insertStatement2 = insertStatement2.Substring(0, insertStatement2.Length - 1);
			insertStatement0 = insertStatement0.Substring(0, insertStatement0.Length - 1);
			// transactions and parameters are parallel lists. Entry i of parameters holds the
			// SqlParameters for statement i.
			insertStatement = @"INSERT INTO [ContactUs] (" + insertStatement2 + ") VALUES (" + insertStatement0 + ")";		transactions.Add(insertStatement);
		parameters.Add(commandParameters);
			// The snapshot and flag reset happen when the command is queued, before it runs. If
			// the batch later fails, this object still reports no pending changes.
			oldData.cu_id = cu_id;
			oldData.cu_w_user_id = cu_w_user_id;
			oldData.cu_name = cu_name;
			oldData.cu_email = cu_email;
			oldData.cu_phone = cu_phone;
			oldData.cu_message = cu_message;
			oldData.cu_date = cu_date;
			ResetChangesFlags();	
				
			// The replicated form is queued after the local statement, keeping the two in order.
			if (ClsFenmevik.replicationActive)if (replicationActive)	if (commandParameters.Count == 0)ReplicateSqlCommands(insertStatement, ref transactions, ref parameters);else ReplicateSqlCommands(insertStatement, commandParameters, ref transactions, ref parameters);
					
			return true;
		}
		catch (Exception e)
		{
			if(debugMode)System.Windows.Forms.MessageBox.Show(e.Message);
			if (debugExceptionsMode) throw e;
		}
		return false;
	}
		
        /// <summary>
        /// Deletes the row whose cu_id equals the current key. Field values and oldData stay as
        /// they were, and only the flags are cleared.
        /// </summary>
        public bool Delete()
        {
			string whereClause;
// With cu_id 42, "WHERE cu_id='42' AND " is cut by five characters to "WHERE cu_id='42'".
whereClause="WHERE cu_id='" + cu_id.ToString() + "' AND ";			whereClause = whereClause.Substring(0, whereClause.Length - 5);
            try
            {
				string deleteStatement = @"DELETE FROM [ContactUs] " + whereClause;
				// Whether deleting a missing row counts as success depends on what NonQueryCommand
				// reports.
				if (!sqlEngine.NonQueryCommand(deleteStatement))
					throw new Exception("Error in Delete function");
				ResetChangesFlags();
                			if (ClsFenmevik.replicationActive)if (replicationActive)Replicate(deleteStatement);
				return true;
            }
            catch (Exception e)
            {
				if(debugMode)System.Windows.Forms.MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
            }
            return false;
        }

			/// <summary>
			/// Queues the same DELETE as Delete, plus its replicated form when both switches are
			/// on.
			/// </summary>
			public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string whereClause;
whereClause="WHERE cu_id='" + cu_id.ToString() + "' AND ";			whereClause = whereClause.Substring(0, whereClause.Length - 5);
            try
            {
				string deleteStatement = @"DELETE FROM [ContactUs] " + whereClause;
				transactions.Add(deleteStatement);
				// An empty parameter list keeps parameters index-aligned with transactions.
				parameters.Add(new ArrayList());
                	if (ClsFenmevik.replicationActive)if (replicationActive)ReplicateSqlCommands(deleteStatement, ref transactions, ref parameters);               
                return true;
            }
            catch (Exception e)
            {
				if(debugMode)System.Windows.Forms.MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
            }
            return false;
   }
    }		
	}
