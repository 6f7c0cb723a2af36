/*
 * Maps rows of the Item_Type table to ClsItem_Type objects and writes them back. The readers pull
 * rows through GenericDBEngine.SqlEngine and copy each column into both the live fields and the
 * oldData snapshot, then call ResetChangesFlags. GetNext, GetPrevious, GetFirst and GetLast only
 * build a WHERE/ORDER BY tail or an ordered query and reuse a GetRecord overload. Add and Delete
 * run their SQL at once on the shared ClsValdaren_db1.sqlEngine, while AddSqlCommands and
 * DeleteSqlCommands only append statements to caller-owned parallel lists of SQL text and
 * parameter lists. Replication needs both the global and the instance replicationActive flag, and
 * audit logs need global, table and column audit flags; failures become a false return unless a
 * debug flag shows or rethrows them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        //
        //////////////////////////// Tables Classes ///////////////////////////////////
        //
        
        public partial class ClsItem_Type
        {
            /// <summary>
            /// Get 1 record from the database, the SQL condition should provide 1 record
            /// </summary>
            public bool GetRecord(SqlDataReader dr , out ClsItem_Type Item_Type)
            {
                // Starts with a fresh object so the out parameter is set before anything can
                // throw. The caller owns the reader: this overload advances it by one row and
                // leaves it open, so GetFirst and GetLast close it themselves.
                Item_Type = new ClsItem_Type();
                try 
            	{
            		// Only the first row is read and any further rows are ignored, which is how
            		// GetFirst and GetLast take the top row of an ordered query.
            		if(dr.Read())
	                {
		                // Values are converted through their text form. A NULL type_id becomes 0,
		                // so a loaded 0 cannot be told apart from a missing key.
		                if(!System.Convert.IsDBNull(dr["type_id"] ))
                            Item_Type.type_id = Convert.ToInt64(dr["type_id"].ToString());
                        else
                            Item_Type.type_id = 0;
                        // oldData keeps the values as loaded, giving later code a baseline to
                        // compare edits against.
                        Item_Type.oldData.type_id = Item_Type.type_id;
                        
		                // A NULL type stays null rather than becoming an empty string.
		                if(!System.Convert.IsDBNull(dr["type"] ))
                            Item_Type.type = Convert.ToString(dr["type"].ToString());
                        else
                            Item_Type.type = null;
                        Item_Type.oldData.type = Item_Type.type;
                        
		                // Type_Parent is nullable, so a NULL column maps to null instead of 0.
		                if(!System.Convert.IsDBNull(dr["Type_Parent"] ))
                            Item_Type.Type_Parent = System.Convert.ToInt64(dr["Type_Parent"].ToString());
                        else
			                Item_Type.Type_Parent = null;
                        Item_Type.oldData.Type_Parent = Item_Type.Type_Parent;

		                // Runs after every field and its snapshot are set, so a freshly read
		                // object starts unmodified. Add writes only the columns whose change flag
		                // is set.
		                Item_Type.ResetChangesFlags();
	                }
	                else {
                        // Finding no row is not an error here. The method still returns true with
                        // a null record, so callers must test the out value as well as the result.
                        Item_Type = null;
	                }

                    return true;                
				}
		        catch (Exception exc)
				{
					// With neither debug flag set, the exception is swallowed and control falls
					// through to the false return below.
					if(debugMode)
						MessageBox.Show(exc.Message);
					// When debugExceptionsMode is on, the caller receives the exception instead of
					// a false result.
					if (debugExceptionsMode)
						throw exc;
				}
		        // On the failure path the out value is null and the result is false. This
		        // separates an error from the true-with-null case for a missing row.
		        Item_Type = null;
                return false;
            }

            /// <summary>
            /// Get 1 record from the database, the SQL condition should provide 1 record
            /// </summary>
            public bool GetRecord(string condition, out ClsItem_Type Item_Type)
            {
                // condition is appended verbatim after WHERE, so it must be a non-empty SQL
                // predicate. It may carry a trailing ORDER BY, which GetNext and GetPrevious rely
                // on.
                string SQLstr = "SELECT * FROM [Item_Type]";
                SQLstr += " WHERE " + condition;
                Item_Type = new ClsItem_Type();
                try 
				{
					// Opens a new engine on connectionString for this call instead of using the
					// shared ClsValdaren_db1.sqlEngine that GetRecords and GetAll use.
					GenericDBEngine.SqlEngine eng = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
					SqlDataReader dr;
					// A false from ReadData is turned into an exception so it reaches the same
					// catch handling as other errors.
					if(!eng.ReadData(SQLstr, out dr))
						throw new Exception("Error in Get function");
	                
		            // Only the first row of the result is used. For example, "type>'Box' ORDER BY
		            // type" yields the row whose type sorts next after Box.
		            if(dr.Read())
	                {
		                if(!System.Convert.IsDBNull(dr["type_id"] ))
                            Item_Type.type_id = Convert.ToInt64(dr["type_id"].ToString());
                        else
                            Item_Type.type_id = 0;
                        // Uses the same column mapping as the reader overload above; keep the
                        // overloads in step if columns are added.
                        Item_Type.oldData.type_id = Item_Type.type_id;
                        
		                if(!System.Convert.IsDBNull(dr["type"] ))
                            Item_Type.type = Convert.ToString(dr["type"].ToString());
                        else
                            Item_Type.type = null;
                        Item_Type.oldData.type = Item_Type.type;
                        
		                if(!System.Convert.IsDBNull(dr["Type_Parent"] ))
                            Item_Type.Type_Parent = System.Convert.ToInt64(dr["Type_Parent"].ToString());
                        else
			                Item_Type.Type_Parent = null;
                        Item_Type.oldData.Type_Parent = Item_Type.Type_Parent;

		                Item_Type.ResetChangesFlags();
	                }
	                else {
                        // A query with no match returns true with a null record; only errors
                        // return false.
                        Item_Type = null;
	                }
                    // The reader is closed after the single row is copied, before returning
                    // success.
                    dr.Close();
                    return true;                
				}
		        catch (Exception exc)
				{
					if(debugMode)
						MessageBox.Show(exc.Message);
					if (debugExceptionsMode)
						throw exc;
				}
		        Item_Type = null;
                return false;
				      
            }
		
            /// <summary>
            /// Get 1 record from the database, to work there has to be Primary Key!
            /// </summary>
            public bool GetRecord()
            {
				// Builds " WHERE type_id='n' AND " and then trims the last five characters, the
				// length of " AND ". For example, df_type_id 7 gives " WHERE type_id='7'".
				string primaryKeyWhereClause = " WHERE ";
				// The key is taken from df_type_id, not type_id, so df_type_id must be set before
				// calling.
				primaryKeyWhereClause += "type_id='" + this.df_type_id.ToString() + "' AND ";
				primaryKeyWhereClause = primaryKeyWhereClause.Substring(0 , primaryKeyWhereClause.Length - 5);
                string SQLstr = "SELECT * FROM [Item_Type]" + primaryKeyWhereClause;
                try 
            	{
		            GenericDBEngine.SqlEngine eng = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
					SqlDataReader dr;
					if(!eng.ReadData(SQLstr, out dr))
						throw new Exception("Error in Get function");
	                
		            // Loads into this instance, overwriting both its fields and its oldData
		            // snapshot.
		            if(dr.Read())
	                {
		                if(!System.Convert.IsDBNull(dr["type_id"] ))
                            this.type_id = Convert.ToInt64(dr["type_id"].ToString());
                        else
                            this.type_id = 0;
                        this.oldData.type_id = this.type_id;

		                if(!System.Convert.IsDBNull(dr["type"] ))
                            this.type = Convert.ToString(dr["type"].ToString());
                        else
                            this.type = null;
                        this.oldData.type = this.type;

		                if(!System.Convert.IsDBNull(dr["Type_Parent"] ))
                            this.Type_Parent = System.Convert.ToInt64(dr["Type_Parent"].ToString());
                        else
			                this.Type_Parent = null;
                        this.oldData.Type_Parent = this.Type_Parent;

		                this.ResetChangesFlags();

	                }
                    else {
                        // The reader is closed before throwing, because the throw skips the Close
                        // call further down.
                        dr.Close();
                        // A missing row is reported as an exception, which the catch turns into
                        // false or rethrows in debugExceptionsMode. The out overloads instead
                        // return true with null.
                        throw new Exception("Record not found");
	                }
                    dr.Close();
                    return true;
                }
		        catch (Exception exc)
				{
					if(debugMode)
						MessageBox.Show(exc.Message);
					if (debugExceptionsMode)
						throw exc;
				}
                // Returns false both for a missing row and for a database error.
                return false;
            }

            /// <summary>
            /// Get 1 record from the database, to work there has to be Primary Key!</summary>
            public bool GetRecord(out ClsItem_Type Item_Type)
            {
				// Uses the same key clause as GetRecord(), built from df_type_id.
				string primaryKeyWhereClause = " WHERE ";
				primaryKeyWhereClause += "type_id='" + this.df_type_id.ToString() + "' AND ";
				primaryKeyWhereClause = primaryKeyWhereClause.Substring(0 , primaryKeyWhereClause.Length - 5);
				// The result goes into a new object seeded with df_type_id, and this instance is
				// not modified.
				Item_Type = new ClsItem_Type(this.df_type_id);
                string SQLstr = "SELECT * FROM [Item_Type]" + primaryKeyWhereClause;
                try 
            	{
					GenericDBEngine.SqlEngine eng = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
					SqlDataReader dr;
					if(!eng.ReadData(SQLstr, out dr))
						throw new Exception("Error in Get function");
	                
		            if(dr.Read())
	                {
		                // Every field of the new object is then replaced from the row, including
		                // type_id.
		                if(!System.Convert.IsDBNull(dr["type_id"] ))
                            Item_Type.type_id = Convert.ToInt64(dr["type_id"].ToString());
                        else
                            Item_Type.type_id = 0;
                        Item_Type.oldData.type_id = Item_Type.type_id;
                        
		                if(!System.Convert.IsDBNull(dr["type"] ))
                            Item_Type.type = Convert.ToString(dr["type"].ToString());
                        else
                            Item_Type.type = null;
                        Item_Type.oldData.type = Item_Type.type;
                        
		                if(!System.Convert.IsDBNull(dr["Type_Parent"] ))
                            Item_Type.Type_Parent = System.Convert.ToInt64(dr["Type_Parent"].ToString());
                        else
			                Item_Type.Type_Parent = null;
                        Item_Type.oldData.Type_Parent = Item_Type.Type_Parent;

		                Item_Type.ResetChangesFlags();
	                }
	                else {
                        // A missing row yields true with null here, unlike the parameterless
                        // overload, which returns false.
                        Item_Type = null;
	                }
                    dr.Close();
                    return true;
                }
		        catch (Exception exc)
				{
					if(debugMode)
						MessageBox.Show(exc.Message);
					if (debugExceptionsMode)
						throw exc;
				}
		        Item_Type = null;
                return false;
            }
		
            /// <summary>
            /// Get many records from the database
            /// </summary>
            public bool GetRecords(string condition, out ArrayList Item_TypeRecords)
            {
                // The list is created before the query, so a failed call still hands back an empty
                // list rather than null.
                Item_TypeRecords = new ArrayList();
                ClsItem_Type Item_Type;
                string SQLstr = "SELECT * FROM [Item_Type]";
                // condition is required, since it follows WHERE unchanged.
                SQLstr += " WHERE " + condition;
                try 
            	{
					SqlDataReader dr;
					// Uses the shared ClsValdaren_db1.sqlEngine rather than creating a new engine.
					if(!ClsValdaren_db1.sqlEngine.ReadData(SQLstr, out dr))
						throw new Exception("Error in Get function");

		            // Every row becomes its own ClsItem_Type, with its own oldData snapshot and
		            // cleared flags.
		            while(dr.Read())
	                {
                        Item_Type = new ClsItem_Type();
                        if(!System.Convert.IsDBNull(dr["type_id"] ))
                            Item_Type.type_id = Convert.ToInt64(dr["type_id"].ToString());
                        else
                            Item_Type.type_id = 0;
                        Item_Type.oldData.type_id = Item_Type.type_id;
                        
		                if(!System.Convert.IsDBNull(dr["type"] ))
                            Item_Type.type = Convert.ToString(dr["type"].ToString());
                        else
                            Item_Type.type = null;
                        Item_Type.oldData.type = Item_Type.type;
                        
		                if(!System.Convert.IsDBNull(dr["Type_Parent"] ))
                            Item_Type.Type_Parent = System.Convert.ToInt64(dr["Type_Parent"].ToString());
                        else
			                Item_Type.Type_Parent = null;
                        Item_Type.oldData.Type_Parent = Item_Type.Type_Parent;

		                Item_Type.ResetChangesFlags();
                        // The ArrayList is untyped: its items are ClsItem_Type and must be cast on
                        // use.
                        Item_TypeRecords.Add(Item_Type);
	                }
                    dr.Close();
                    // A query with no rows gives true with an empty list.
                    return true;
                }
		        catch (Exception exc)
				{
					if(debugMode)
						MessageBox.Show(exc.Message);
					if (debugExceptionsMode)
						throw exc;
				}
                return false;
            }

            /// <summary>
            /// Get all the records
            /// </summary>
            public bool GetAll(out ArrayList Item_TypeRecords)
            {
                // Uses the same row mapping as GetRecords but with no WHERE clause, so the whole
                // table is loaded.
                Item_TypeRecords = new ArrayList();
                ClsItem_Type Item_Type;
                string SQLstr = "SELECT * FROM [Item_Type]";
                try
            	{
					SqlDataReader dr;
		            if (!ClsValdaren_db1.sqlEngine.ReadData(SQLstr, out dr))
						throw new Exception("Error in Get function");

		            while(dr.Read())
	                {
                        Item_Type = new ClsItem_Type();
                        if(!System.Convert.IsDBNull(dr["type_id"] ))
                            Item_Type.type_id = Convert.ToInt64(dr["type_id"].ToString());
                        else
                            Item_Type.type_id = 0;
                        Item_Type.oldData.type_id = Item_Type.type_id;
                        
		                if(!System.Convert.IsDBNull(dr["type"] ))
                            Item_Type.type = Convert.ToString(dr["type"].ToString());
                        else
                            Item_Type.type = null;
                        Item_Type.oldData.type = Item_Type.type;
                        
		                if(!System.Convert.IsDBNull(dr["Type_Parent"] ))
                            Item_Type.Type_Parent = System.Convert.ToInt64(dr["Type_Parent"].ToString());
                        else
			                Item_Type.Type_Parent = null;
                        Item_Type.oldData.Type_Parent = Item_Type.Type_Parent;

		                Item_Type.ResetChangesFlags();
                        Item_TypeRecords.Add(Item_Type);
	                }
                    dr.Close();
                    if (Item_TypeRecords.Count == 0)
                        Item_Type = null;
                    // An empty table also returns true, with an empty list.
                    return true;   
                }
		        catch (Exception exc)
				{
					if(debugMode)
						MessageBox.Show(exc.Message);
					if (debugExceptionsMode)
						throw exc;
				}
                return false;
            }

            /// <summary>
            /// Get the next record by order</summary>
            public bool GetNext(string colName, string cmpValue, out ClsItem_Type nextRecord)
            {
                // Builds the tail passed to GetRecord(string). colName is compared with the quoted
                // value and then sorted ascending, so the first row read is the next one.
                string queryCondition = colName + ">";
                // Single quotes in cmpValue are doubled and null becomes the empty string. For
                // example, cmpValue "A'B" on column type gives "type>'A''B' ORDER BY type".
                queryCondition += "'" + (cmpValue ?? "").Replace("'", "''") + "' ";
                // colName is inserted unquoted, so it must be a plain column name of Item_Type.
                queryCondition += "ORDER BY " + colName;
                
                // The result follows GetRecord(string): true with null means there is no later
                // record.
                return GetRecord(queryCondition, out nextRecord);
            }
            
            /// <summary>
            /// Get the next record by order but with SQL Condition</summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsItem_Type nextRecord)
            {
                // sqlCondition is joined with AND after the comparison and before ORDER BY, e.g.
                // "type>'A' AND Type_Parent=3 ORDER BY type". A condition containing OR needs its
                // own parentheses, because AND binds tighter.
                string queryCondition = colName + ">";
                queryCondition += "'" + (cmpValue ?? "").Replace("'", "''") + "' AND ";
                queryCondition += sqlCondition + " ";
                queryCondition += "ORDER BY " + colName;

                return GetRecord(queryCondition, out nextRecord);
            }
		
            /// <summary>
            /// Get the previous record by order</summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsItem_Type prevRecord)
            {
                // Mirrors GetNext with "<" and descending order, so the first row read is the
                // nearest smaller value.
                string queryCondition = colName + "<";
                queryCondition += "'" + (cmpValue ?? "").Replace("'", "''") + "' ";
                queryCondition += "ORDER BY " + colName + " DESC";

                return GetRecord(queryCondition, out prevRecord);
            }

            /// <summary>
            /// Get the previous record by order but with SQL Condition</summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsItem_Type prevRecord)
            {
                // Applies the same AND joining and parenthesis rule as the filtered GetNext.
                string queryCondition = colName + "<";
                queryCondition += "'" + (cmpValue ?? "").Replace("'", "''") + "' AND ";
                queryCondition += sqlCondition + " ";
                queryCondition += "ORDER BY " + colName + " DESC";

                return GetRecord(queryCondition, out prevRecord);
            }
            
            /// <summary>
            /// Get the first record by order</summary>
            public bool GetFirst(string colName, out ClsItem_Type firstRecord)
            {
                // firstRecord starts as null so it is set even when ReadData fails and false is
                // returned.
                firstRecord = null;
                SqlDataReader dr;
                // There is no try block here. Exceptions from the engine, or the throw below,
                // propagate to the caller rather than becoming false.
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [Item_Type] ORDER BY " + colName, out dr))
                    return false;
                else
                {
	                // GetRecord(dr, ...) reads only the first row of the ordered result, so an
	                // empty table gives true with a null record.
	                if(!GetRecord(dr, out firstRecord))
						throw new Exception("Error in Get function");
	                // This method opened the reader, so it closes it here after the row is copied.
	                dr.Close();
                    return true;
                }
            }
        
            /// <summary>
            /// Get the first record by order with SQL Condition</summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsItem_Type firstRecord)
            {
                firstRecord = null;
                SqlDataReader dr;
                // sqlCondition follows WHERE unchanged and colName follows ORDER BY, and neither
                // is escaped.
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [Item_Type] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                    return false;
                else
                {
	                if(!GetRecord(dr, out firstRecord))
						throw new Exception("Error in Get function");
	                dr.Close();
                    return true;
                }
            }


            /// <summary>
            /// Get the last record by order</summary>
            public bool GetLast(string colName, out ClsItem_Type lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                // Descending order makes the first row read the last one by colName.
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [Item_Type] ORDER BY " + colName + " DESC", out dr))
                    return false;
                else
                {
	                if(!GetRecord(dr, out lastRecord))
						throw new Exception("Error in Get function");
	                dr.Close();
                    return true;
                }
            }
            
            /// <summary>
            /// Get the last record by order with SQL Condition</summary>
            public bool GetLast(string colName, string sqlCondition, out ClsItem_Type lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                // Works like the filtered GetFirst, but descending, so the last matching row by
                // colName is returned.
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [Item_Type] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
                    return false;
                else
                {
	                if(!GetRecord(dr, out lastRecord))
						throw new Exception("Error in Get function");
	                dr.Close();
                    return true;
                }
            }
            
            /// <summary>
            /// Insert new record to the database</summary>
            public bool Add()
            {
                string SQLstr;
                // The column and value lists each gain one comma-terminated entry per changed
                // field. The final comma is trimmed before the INSERT is built.
                string changesCols = "";
                string changesVals = "";
                //audit
                ClsAudit_actions tempAct;
                ClsAudit_logs tempLog;
                // Audit entries are collected here first and written only after the INSERT
                // succeeds.
                ArrayList action_log = new ArrayList();
                //parameters
                ArrayList parameters = new ArrayList();

                try 
		            {
                	    // Only fields whose change flag is set go into the INSERT; unchanged
                	    // columns are left out of the statement.
                	    if (type_id_changed)
                        {
                            changesCols += "type_id,";
                            // type_id is written as an inline N'...' literal rather than a
                            // parameter, so 5 becomes N'5'.
                            changesVals += "N'" + type_id.ToString() + "'" + ",";
                            //audit
                            if (type_id_changed)
                            {
                                // An audit entry needs three switches on: the global
                                // ClsValdaren_db1.audit, the table-level audit_Item_Type and the
                                // column-level flag.
                                if (ClsValdaren_db1.audit)
                                {
                                    if (audit_Item_Type)
                                    {
                                        if (audit_type_id)
                                        {
                                            tempAct = new ClsAudit_actions();
                                            // Looks up the audit action row for this table and
                                            // column, and the out argument replaces tempAct. If no
                                            // row matches, tempAct becomes null, reading act_key
                                            // throws, and the catch returns false before any
                                            // INSERT runs.
                                            tempAct.GetRecord("act_table_name='Item_Type' AND act_column_name='type_id'", out tempAct);
                                            tempLog = new ClsAudit_logs();
                                            tempLog.log_act_key = tempAct.act_key;
                                            tempLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            tempLog.log_new_value = type_id.ToString();
                                            tempLog.log_user_id = ClsValdaren_db1.auditUserId;
                                            // The log time is taken when the entry is collected,
                                            // before the INSERT runs.
                                            tempLog.log_time = DateTime.Now;
                                            action_log.Add(tempLog);
                                        }
                                    }
                                }
                            }
                        }
                        if (type_changed)
                        {
                            changesCols += "type,";
                            // type is the only column sent as a SqlParameter, and a null type is
                            // stored as an empty string, not NULL.
                            changesVals += "@type,";
                            parameters.Add(new SqlParameter("@type", type ?? ""));
                            //audit
                            if (type_changed)
                            {
                                if (ClsValdaren_db1.audit)
                                {
                                    if (audit_Item_Type)
                                    {
                                        if (audit_type)
                                        {
                                            tempAct = new ClsAudit_actions();
                                            tempAct.GetRecord("act_table_name='Item_Type' AND act_column_name='type'", out tempAct);
                                            tempLog = new ClsAudit_logs();
                                            tempLog.log_act_key = tempAct.act_key;
                                            tempLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            // The logged value follows the same null-to-empty rule
                                            // as the parameter.
                                            tempLog.log_new_value = type ?? "";
                                            tempLog.log_user_id = ClsValdaren_db1.auditUserId;
                                            tempLog.log_time = DateTime.Now;
                                            action_log.Add(tempLog);
                                        }
                                    }
                                }
                            }
                        }
                        if (Type_Parent_changed)
                        {
                            changesCols += "Type_Parent,";
                            // A null Type_Parent is written as the SQL keyword NULL; otherwise it
                            // becomes an N'...' literal, so 12 becomes N'12'.
                            changesVals += (Type_Parent == null ? "NULL" : "N'" + Type_Parent.ToString() + "'") + ",";
                            //audit
                            if (Type_Parent_changed)
                            {
                                if (ClsValdaren_db1.audit)
                                {
                                    if (audit_Item_Type)
                                    {
                                        if (audit_Type_Parent)
                                        {
                                            tempAct = new ClsAudit_actions();
                                            tempAct.GetRecord("act_table_name='Item_Type' AND act_column_name='Type_Parent'", out tempAct);
                                            tempLog = new ClsAudit_logs();
                                            tempLog.log_act_key = tempAct.act_key;
                                            tempLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            // For a null Type_Parent, the nullable ToString gives
                                            // an empty string, so the log records "".
                                            tempLog.log_new_value = Type_Parent.ToString();
                                            tempLog.log_user_id = ClsValdaren_db1.auditUserId;
                                            tempLog.log_time = DateTime.Now;
                                            action_log.Add(tempLog);
                                        }
                                    }
                                }
                            }
                        }

                            // With no changed fields, nothing is executed or audited, and the call
                            // still reports success.
                            if (changesCols == "")
                                return true;
			                // For example, "type_id,type," becomes "type_id,type", and the
			                // statement reads INSERT INTO [Item_Type] (type_id,type) VALUES
			                // (N'5',@type).
			                changesCols = changesCols.Substring(0,changesCols.Length-1);
			                changesVals = changesVals.Substring(0,changesVals.Length-1);
			                SQLstr = "INSERT INTO [Item_Type] (" + changesCols + ") VALUES (" + changesVals + ")";
		                // The parameterless engine call is used when the parameter list is empty,
		                // which here means type was not changed.
		                if(parameters.Count == 0)
			                {
				                if(!ClsValdaren_db1.sqlEngine.NonQueryCommand(SQLstr))
					                throw new Exception("Error in Add function, can not execute sql statement");
			                }
		                else
			                {
				                if(!ClsValdaren_db1.sqlEngine.NonQueryCommand(SQLstr , parameters))
					                throw new Exception("Error in Add function, can not execute sql statement");
			                }
				// The snapshot is refreshed only after the INSERT succeeds, so a failed insert
				// keeps the previous baseline and change flags.
				this.oldData.type_id = type_id;
				this.oldData.type = type;
				this.oldData.Type_Parent = Type_Parent;
		                this.ResetChangesFlags();
		                // Replication needs both the global and the per-instance replicationActive
		                // flag. The same SQL, and the parameters if any, are passed on.
		                if(ClsValdaren_db1.replicationActive)
			                if(replicationActive)
				                if(parameters.Count == 0)
					                ClsValdaren_db1.Replicate(SQLstr);
			                else
				                ClsValdaren_db1.Replicate(SQLstr , parameters);

                        // Audit logs are written one by one after the insert and replication, each
                        // through its own Add call.
                        foreach (ClsAudit_logs action in action_log)
                        {
                            // DoEvents lets the UI process pending messages between audit writes.
                            Application.DoEvents();
                            // The log's record id comes from df_type_id, not from type_id.
                            action.log_rec_id = df_type_id;
                            action.Add();
                        }

                        return true;
                    }
                    catch (Exception exc)
					{
						if(debugMode)
							MessageBox.Show(exc.Message);
						if (debugExceptionsMode)
							throw exc;
					}
				// Reached only when an exception was caught and not rethrown.
				return false;
            }	
		
		
            /// <summary>
            /// add the sql commands to a transaction/s arraylist and the arguments arraylist</summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // transactions and parameters are parallel lists owned by the caller: entry i of
                // parameters is the ArrayList of SqlParameter objects for SQL text i in
                // transactions.
                string SQLstr;
                string changesCols = "";
                string changesVals = "";
                //audit
                ClsAudit_actions tempAct;
                ClsAudit_logs tempLog;
                ArrayList action_log = new ArrayList();
                //parameters
                ArrayList parameters_temp = new ArrayList();

                try 
		            {
                	    // Uses the same field selection and audit rules as Add, but nothing is
                	    // executed here.
                	    if (type_id_changed)
                        {
                            changesCols += "type_id,";
                            changesVals += "N'" + type_id.ToString() + "'" + ",";
                            //audit
                            if (type_id_changed)
                            {
                                if (ClsValdaren_db1.audit)
                                {
                                    if (audit_Item_Type)
                                    {
                                        if (audit_type_id)
                                        {
                                            tempAct = new ClsAudit_actions();
                                            // As in Add, an unmatched audit lookup leaves tempAct
                                            // null, and the resulting exception ends in the catch
                                            // before anything is appended.
                                            tempAct.GetRecord("act_table_name='Item_Type' AND act_column_name='type_id'", out tempAct);
                                            tempLog = new ClsAudit_logs();
                                            tempLog.log_act_key = tempAct.act_key;
                                            tempLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            tempLog.log_new_value = type_id.ToString();
                                            tempLog.log_user_id = ClsValdaren_db1.auditUserId;
                                            tempLog.log_time = DateTime.Now;
                                            action_log.Add(tempLog);
                                        }
                                    }
                                }
                            }
                        }
                        if (type_changed)
                        {
                            changesCols += "type,";
                            changesVals += "@type,";
                            parameters_temp.Add(new SqlParameter("@type", type ?? ""));
                            //audit
                            if (type_changed)
                            {
                                if (ClsValdaren_db1.audit)
                                {
                                    if (audit_Item_Type)
                                    {
                                        if (audit_type)
                                        {
                                            tempAct = new ClsAudit_actions();
                                            tempAct.GetRecord("act_table_name='Item_Type' AND act_column_name='type'", out tempAct);
                                            tempLog = new ClsAudit_logs();
                                            tempLog.log_act_key = tempAct.act_key;
                                            tempLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            tempLog.log_new_value = type ?? "";
                                            tempLog.log_user_id = ClsValdaren_db1.auditUserId;
                                            tempLog.log_time = DateTime.Now;
                                            action_log.Add(tempLog);
                                        }
                                    }
                                }
                            }
                        }
                        if (Type_Parent_changed)
                        {
                            changesCols += "Type_Parent,";
                            changesVals += (Type_Parent == null ? "NULL" : "N'" + Type_Parent.ToString() + "'") + ",";
                            //audit
                            if (Type_Parent_changed)
                            {
                                if (ClsValdaren_db1.audit)
                                {
                                    if (audit_Item_Type)
                                    {
                                        if (audit_Type_Parent)
                                        {
                                            tempAct = new ClsAudit_actions();
                                            tempAct.GetRecord("act_table_name='Item_Type' AND act_column_name='Type_Parent'", out tempAct);
                                            tempLog = new ClsAudit_logs();
                                            tempLog.log_act_key = tempAct.act_key;
                                            tempLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            tempLog.log_new_value = Type_Parent.ToString();
                                            tempLog.log_user_id = ClsValdaren_db1.auditUserId;
                                            tempLog.log_time = DateTime.Now;
                                            action_log.Add(tempLog);
                                        }
                                    }
                                }
                            }
                        }

                            // If nothing changed, nothing is appended and true is returned.
                            if (changesCols == "")
                                return true;
                            changesCols = changesCols.Substring(0, changesCols.Length - 1);
                            changesVals = changesVals.Substring(0, changesVals.Length - 1);
                            SQLstr = "INSERT INTO [Item_Type] (" + changesCols + ") VALUES (" + changesVals + ")";
		                // The statement and its parameter list are appended together so the two
		                // lists stay aligned, even when parameters_temp is empty.
		                transactions.Add(SQLstr);
		                parameters.Add(parameters_temp);
				// The snapshot and change flags are updated when the command is queued, not when
				// the caller later executes the batch.
				this.oldData.type_id = type_id;
				this.oldData.type = type;
				this.oldData.Type_Parent = Type_Parent;
		                this.ResetChangesFlags();
		                // Replication commands are appended to the same two lists, after the
		                // INSERT entry.
		                if(ClsValdaren_db1.replicationActive)
			                if(replicationActive)
				                if(parameters_temp.Count == 0)
					                ClsValdaren_db1.ReplicateSqlCommands(SQLstr, ref transactions, ref parameters);
			                else
				                ClsValdaren_db1.ReplicateSqlCommands(SQLstr, parameters_temp, ref transactions, ref parameters);

                        
                        // Audit log statements are queued after the INSERT and replication
                        // entries, in the same lists.
                        foreach (ClsAudit_logs action in action_log)
                        {
                            Application.DoEvents();
                            // As in Add, the log's record id is taken from df_type_id.
                            action.log_rec_id = df_type_id;
                            action.AddSqlCommands(ref transactions, ref parameters);
                        }

                        return true;
                    }
                    catch (Exception exc)
					{
						if(debugMode)
							MessageBox.Show(exc.Message);
						if (debugExceptionsMode)
							throw exc;
					}
				return false;
            }


            /// <summary>
            /// Delete 1 record from the database, to work there has to be Primary Key!</summary>
            public bool Delete()
            {
                // Audit entries for the delete are built before the row is removed, one per
                // audited column, each with an empty new value.
                ClsAudit_actions tempAct;
                ClsAudit_logs tempLog;
                long deletedRecId = 0;
			ArrayList action_log = new ArrayList(); 
                // The key is captured from type_id, not df_type_id, and is used for both the log
                // record id and the WHERE clause.
                deletedRecId = this.type_id;
                // These audit lookups sit outside the try, so an exception here, such as one from
                // a missing audit action row, propagates to the caller and no DELETE runs.
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Item_Type)
                    {
                        if (audit_type_id)
                        {
                            tempAct = new ClsAudit_actions();
                            tempAct.GetRecord("act_table_name='Item_Type' AND act_column_name='type_id'", out tempAct);
                            tempLog = new ClsAudit_logs();
                            tempLog.log_act_key = tempAct.act_key;
                            tempLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            tempLog.log_user_id = ClsValdaren_db1.auditUserId;
                            tempLog.log_new_value = "";
                            tempLog.log_time = DateTime.Now;
                            tempLog.log_rec_id = deletedRecId;
                            action_log.Add(tempLog);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Item_Type)
                    {
                        if (audit_type)
                        {
                            tempAct = new ClsAudit_actions();
                            tempAct.GetRecord("act_table_name='Item_Type' AND act_column_name='type'", out tempAct);
                            tempLog = new ClsAudit_logs();
                            tempLog.log_act_key = tempAct.act_key;
                            tempLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            tempLog.log_user_id = ClsValdaren_db1.auditUserId;
                            tempLog.log_new_value = "";
                            tempLog.log_time = DateTime.Now;
                            tempLog.log_rec_id = deletedRecId;
                            action_log.Add(tempLog);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Item_Type)
                    {
                        if (audit_Type_Parent)
                        {
                            tempAct = new ClsAudit_actions();
                            tempAct.GetRecord("act_table_name='Item_Type' AND act_column_name='Type_Parent'", out tempAct);
                            tempLog = new ClsAudit_logs();
                            tempLog.log_act_key = tempAct.act_key;
                            tempLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            tempLog.log_user_id = ClsValdaren_db1.auditUserId;
                            tempLog.log_new_value = "";
                            tempLog.log_time = DateTime.Now;
                            tempLog.log_rec_id = deletedRecId;
                            action_log.Add(tempLog);
                        }
                    }
                }
				// For example, type_id 7 gives DELETE FROM [Item_Type] WHERE type_id='7'.
				string primaryKeyWhereClause = " WHERE ";
				primaryKeyWhereClause += "type_id='" + this.type_id.ToString() + "' AND ";
				primaryKeyWhereClause = primaryKeyWhereClause.Substring(0 , primaryKeyWhereClause.Length - 5);
                    string SQLstr = "DELETE FROM [Item_Type]" + primaryKeyWhereClause;
                    try 
		                {
							if(!ClsValdaren_db1.sqlEngine.NonQueryCommand(SQLstr))
								throw new Exception("Error in Delete function");
		                    // The change flags are cleared, but oldData is left as it was.
		                    this.ResetChangesFlags();
		                    // Replication is forwarded without parameters, because the DELETE has
		                    // none.
		                    if(ClsValdaren_db1.replicationActive)
			                    if(replicationActive)
				                    ClsValdaren_db1.Replicate(SQLstr);

                        // The logs, whose log_rec_id was set when they were built, are written
                        // only after the DELETE and its replication.
                        foreach (ClsAudit_logs action in action_log)
                        {
                            Application.DoEvents();
                            action.Add();
                        }
                        return true;
                    }
                    catch (Exception exc)
					{
						if(debugMode)
							MessageBox.Show(exc.Message);
						if (debugExceptionsMode)
							throw exc;
					}
                    return false;
            }

            /// <summary>
            /// add the sql commands to a transaction/s arraylist and the arguments arraylist</summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Collects the same audit entries as Delete, with the same uncaught exceptions
                // from the lookups.
                ClsAudit_actions tempAct;
                ClsAudit_logs tempLog;
                long deletedRecId = 0;
                ArrayList action_log = new ArrayList();
                // Again taken from type_id, matching the WHERE clause below.
                deletedRecId = this.type_id;
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Item_Type)
                    {
                        if (audit_type_id)
                        {
                            tempAct = new ClsAudit_actions();
                            tempAct.GetRecord("act_table_name='Item_Type' AND act_column_name='type_id'", out tempAct);
                            tempLog = new ClsAudit_logs();
                            tempLog.log_act_key = tempAct.act_key;
                            tempLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            tempLog.log_user_id = ClsValdaren_db1.auditUserId;
                            tempLog.log_new_value = "";
                            tempLog.log_time = DateTime.Now;
                            tempLog.log_rec_id = deletedRecId;
                            action_log.Add(tempLog);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Item_Type)
                    {
                        if (audit_type)
                        {
                            tempAct = new ClsAudit_actions();
                            tempAct.GetRecord("act_table_name='Item_Type' AND act_column_name='type'", out tempAct);
                            tempLog = new ClsAudit_logs();
                            tempLog.log_act_key = tempAct.act_key;
                            tempLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            tempLog.log_user_id = ClsValdaren_db1.auditUserId;
                            tempLog.log_new_value = "";
                            tempLog.log_time = DateTime.Now;
                            tempLog.log_rec_id = deletedRecId;
                            action_log.Add(tempLog);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Item_Type)
                    {
                        if (audit_Type_Parent)
                        {
                            tempAct = new ClsAudit_actions();
                            tempAct.GetRecord("act_table_name='Item_Type' AND act_column_name='Type_Parent'", out tempAct);
                            tempLog = new ClsAudit_logs();
                            tempLog.log_act_key = tempAct.act_key;
                            tempLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            tempLog.log_user_id = ClsValdaren_db1.auditUserId;
                            tempLog.log_new_value = "";
                            tempLog.log_time = DateTime.Now;
                            tempLog.log_rec_id = deletedRecId;
                            action_log.Add(tempLog);
                        }
                    }
                }
                // Uses the same " AND " trimming as the other key clauses.
                string primaryKeyWhereClause = " WHERE ";
                primaryKeyWhereClause += "type_id='" + this.type_id.ToString() + "' AND ";
                primaryKeyWhereClause = primaryKeyWhereClause.Substring(0, primaryKeyWhereClause.Length - 5);
                string SQLstr = "DELETE FROM [Item_Type]" + primaryKeyWhereClause;
                try
                {
                    // Only queues the statement; the row stays in place until the caller runs the
                    // batch.
                    transactions.Add(SQLstr);
                    // The DELETE has no parameters, but an empty ArrayList is added so that
                    // parameters stays index-aligned with transactions.
                    parameters.Add(new ArrayList());
                    // Replication entries are appended to the same lists, after the DELETE.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ClsValdaren_db1.ReplicateSqlCommands(SQLstr, ref transactions, ref parameters);

                    // Audit statements are queued after the DELETE in the same lists, with no
                    // DoEvents call between them.
                    foreach (ClsAudit_logs action in action_log)
                        action.AddSqlCommands(ref transactions, ref parameters);
                    // Unlike Delete, this method does not reset the change flags.
                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode)
                        MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }
                // Reached only when an exception was caught and not rethrown.
                return false;
            }
		
        }
    }
}
