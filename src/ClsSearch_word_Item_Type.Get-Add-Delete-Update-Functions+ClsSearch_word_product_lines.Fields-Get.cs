/*
 * Maps rows of the Search_word_Item_Type table to ClsSearch_word_Item_Type objects and writes
 * changes back as SQL text, and also holds the fields and single-row reader of
 * ClsSearch_word_product_lines. Every read builds a SELECT, maps the row's two long columns with
 * NULL becoming 0, copies them into oldData and clears the changed flags, so a freshly loaded
 * object has nothing pending. Add and Update then write only columns whose changed flag is set,
 * and clear the flags again after success. Each write method has a SqlCommands twin that appends
 * its statement and a matching parameter list to caller-owned lists instead of running it. Errors
 * become a false return unless the debug switches show or rethrow them.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Runtime.Remoting;
using GenericDBEngine;


public static partial class ClsFenmevik
{
	#region class for table Search_word_Item_Type
public partial class ClsSearch_word_Item_Type
{
/// <summary>
/// Static, so one switch covers every instance; the write methods and their SqlCommands twins
/// replicate only when both this flag and ClsFenmevik.replicationActive are true.
/// </summary>
public static bool replicationActive = true;

/// <summary>
/// Column names as strings, the same names the readers index rows by, suitable as the colName
/// argument of the navigation methods.
/// </summary>
public static class Column_Names
{
		public static string  si_sw_id { get { return "si_sw_id"; } }
		public static string  si_type_id { get { return "si_type_id"; } }
}


		#region Get Methods
		/// <summary>
		/// Loads the first row matching a raw SQL condition, appended after WHERE, into a new
		/// object. Returns true with a null result when nothing matches and false with null on
		/// failure, so callers must test both the return value and the result.
		/// </summary>
		public bool GetRecord( string condition, out ClsSearch_word_Item_Type Search_word_Item_Type)
		{
			string selectCommand = "SELECT * FROM [Search_word_Item_Type]";
			selectCommand +=" WHERE " + condition;
			Search_word_Item_Type = new ClsSearch_word_Item_Type();
			try
			{
			// Opens its own SqlEngine on connectionString rather than using the shared sqlEngine
			// that GetRecords and GetAll read through.
			SqlEngine sqlengine= new SqlEngine(connectionString);
			SqlDataReader dr;
				if(!sqlengine.ReadData( selectCommand, out dr))
					throw new Exception("Error in Get function");

				// Only the first row is read and any further matches are ignored; the navigation
				// methods rely on this by ordering their conditions.
				if (dr.Read())
				{
					// A NULL column is stored as 0, so a loaded 0 cannot be told apart from NULL.
					if (!Convert.IsDBNull(dr["si_sw_id"]))
					{
						Search_word_Item_Type.si_sw_id = Convert.ToInt64(dr["si_sw_id"].ToString());
					}
					else
						Search_word_Item_Type.si_sw_id =0;
					Search_word_Item_Type.oldData.si_sw_id=Search_word_Item_Type.si_sw_id;

					if (!Convert.IsDBNull(dr["si_type_id"]))
					{
						Search_word_Item_Type.si_type_id = Convert.ToInt64(dr["si_type_id"].ToString());
					}
					else
						Search_word_Item_Type.si_type_id =0;
					Search_word_Item_Type.oldData.si_type_id=Search_word_Item_Type.si_type_id;

					// Clearing the flags means an untouched loaded record makes Add and Update
					// return true without sending any SQL.
					Search_word_Item_Type.ResetChangesFlags();
				}
				else
					Search_word_Item_Type=null;
					// Runs in both branches: despite the indentation only the null assignment
					// belongs to the else.
					dr.Close();
				return  true;
			}
			catch (Exception e)
			{
				// In debugMode the message is shown, in debugExceptionsMode it is rethrown;
				// otherwise the error ends as a false return with a null result.
				if(debugMode) MessageBox.Show(e.Message);
				if(debugExceptionsMode) throw e;
			}
Search_word_Item_Type = null;
return false;
		}
		// Get one record using primary key
		public bool GetRecord()
		{
			// Unlike the other GetRecord overloads, a missing row here counts as failure and the
			// method returns false.
			try
			{
				// Builds the key condition from the backing fields with a trailing ' AND ' and
				// then cuts those five characters; keys 7 and 3 give WHERE si_sw_id='7' AND
				// si_type_id='3'.
				string where 		 = " WHERE ";
				where +="si_sw_id='" + df_si_sw_id.ToString() + "' AND ";
				where +="si_type_id='" + df_si_type_id.ToString() + "' AND ";
				where=where.Substring(0,where.Length-5);
				string selectCommand = "SELECT * FROM [Search_word_Item_Type]" + where;
				try
				{
				SqlEngine sqlengine= new SqlEngine(connectionString);
				SqlDataReader dr;
				if(!sqlengine.ReadData( selectCommand, out dr))
					throw new Exception("Error in Get function");

					// The row is loaded into this instance itself, overwriting both key values
					// with what the database holds.
					if (dr.Read())
					{
						if (!Convert.IsDBNull(dr["si_sw_id"]))
						{
							si_sw_id = Convert.ToInt64(dr["si_sw_id"].ToString());
						}
						else
							si_sw_id =0;
						oldData.si_sw_id=si_sw_id;

						if (!Convert.IsDBNull(dr["si_type_id"]))
						{
							si_type_id = Convert.ToInt64(dr["si_type_id"].ToString());
						}
						else
							si_type_id =0;
						oldData.si_type_id=si_type_id;

						ResetChangesFlags();
					}
					else
					{
						// The reader is closed before throwing because the inner catch turns the
						// missing record into a false return without reaching the later Close.
						dr.Close();
						throw new Exception("Record not found");
					}
					dr.Close();
					return true;
				}
				catch (Exception e)
				{
					if(debugMode) MessageBox.Show(e.Message);
					if(debugExceptionsMode) throw e;
				}
				return false;
			}
			catch (Exception e)
			{
				if(debugMode) MessageBox.Show(e.Message);
				if(debugExceptionsMode) throw e;
			}
			return false;
		}
		// Get one record using primary key
		public  bool GetRecord( out ClsSearch_word_Item_Type Search_word_Item_Type)
		{
			string where 		 = " WHERE ";
			where +="si_sw_id='" + df_si_sw_id.ToString() + "' AND ";
			where +="si_type_id='" + df_si_type_id.ToString() + "' AND ";
			where=where.Substring(0,where.Length-5);
			// The result is a new object built from this instance's key, so this instance stays as
			// it is; it is replaced by null when no row matches.
			Search_word_Item_Type = new ClsSearch_word_Item_Type(df_si_sw_id,df_si_type_id);
			string selectCommand = "SELECT * FROM [Search_word_Item_Type]" + where;
			try
			{
			SqlEngine sqlengine= new SqlEngine(connectionString);
			SqlDataReader dr;
			if(!sqlengine.ReadData( selectCommand, out dr))
				throw new Exception("Error in Get function");

				if (dr.Read())
				{
					if (!Convert.IsDBNull(dr["si_sw_id"]))
					{
						Search_word_Item_Type.si_sw_id = Convert.ToInt64(dr["si_sw_id"].ToString());
					}
					else
						Search_word_Item_Type.si_sw_id =0;
					Search_word_Item_Type.oldData.si_sw_id=Search_word_Item_Type.si_sw_id;

					if (!Convert.IsDBNull(dr["si_type_id"]))
					{
						Search_word_Item_Type.si_type_id = Convert.ToInt64(dr["si_type_id"].ToString());
					}
					else
						Search_word_Item_Type.si_type_id =0;
					Search_word_Item_Type.oldData.si_type_id=Search_word_Item_Type.si_type_id;

					Search_word_Item_Type.ResetChangesFlags();
				}
				else
					Search_word_Item_Type=null;
				dr.Close();
				return  true;
			}
			catch (Exception e)
			{
				if(debugMode) MessageBox.Show(e.Message);
				if(debugExceptionsMode) throw e;
			}
			Search_word_Item_Type = null;
			return false;
		}
		#region Connection methods

		/// <summary>
		/// Collects every row matching the raw condition into new objects; no match gives an empty
		/// list and true, while a failure returns false with whatever rows were added before it.
		/// </summary>
		public bool GetRecords( string condition, out ArrayList Search_word_Item_TypeRecords)
		{
			ClsSearch_word_Item_Type Search_word_Item_Type;
			Search_word_Item_TypeRecords = new ArrayList();
			string selectCommand = "SELECT * FROM [Search_word_Item_Type]";
			selectCommand +=" WHERE " + condition;

			try
			{
				// Reads through the shared static sqlEngine instead of opening an engine per call
				// as GetRecord does.
				if(!sqlEngine.ReadData( selectCommand, out SqlDataReader dr))
					throw new Exception("Error in Get function");
				// Each row gets its own object, mapped as in GetRecord with NULL read as 0 and
				// flags cleared.
				while (dr.Read())
				{
					Search_word_Item_Type = new ClsSearch_word_Item_Type();
					if (!Convert.IsDBNull(dr["si_sw_id"]))
					{
						Search_word_Item_Type.si_sw_id = Convert.ToInt64(dr["si_sw_id"].ToString());
					}
					else
						Search_word_Item_Type.si_sw_id =0;
					Search_word_Item_Type.oldData.si_sw_id=Search_word_Item_Type.si_sw_id;

					if (!Convert.IsDBNull(dr["si_type_id"]))
					{
						Search_word_Item_Type.si_type_id = Convert.ToInt64(dr["si_type_id"].ToString());
					}
					else
						Search_word_Item_Type.si_type_id =0;
					Search_word_Item_Type.oldData.si_type_id=Search_word_Item_Type.si_type_id;

					Search_word_Item_Type.ResetChangesFlags();
					Search_word_Item_TypeRecords.Add( Search_word_Item_Type);
				}
				dr.Close();
				return  true;
			}
			catch (Exception e)
			{
				if(debugMode) MessageBox.Show(e.Message);
				if(debugExceptionsMode) throw e;
			}return false;
		}
		/// <summary>
		/// Same as GetRecords without a WHERE clause, so the whole table is loaded into memory.
		/// </summary>
		public bool GetAll( out ArrayList Search_word_Item_TypeRecords)
		{
			ClsSearch_word_Item_Type Search_word_Item_Type;
			Search_word_Item_TypeRecords = new ArrayList();
			string selectCommand = "SELECT * FROM [Search_word_Item_Type]";
			try
			{
				if(!sqlEngine.ReadData( selectCommand, out SqlDataReader dr))
					throw new Exception("Error in Get function");
				while (dr.Read())
				{
					Search_word_Item_Type = new ClsSearch_word_Item_Type();
					if (!Convert.IsDBNull(dr["si_sw_id"]))
					{
						Search_word_Item_Type.si_sw_id = Convert.ToInt64(dr["si_sw_id"].ToString());
					}
					else
						Search_word_Item_Type.si_sw_id =0;
					Search_word_Item_Type.oldData.si_sw_id=Search_word_Item_Type.si_sw_id;

					if (!Convert.IsDBNull(dr["si_type_id"]))
					{
						Search_word_Item_Type.si_type_id = Convert.ToInt64(dr["si_type_id"].ToString());
					}
					else
						Search_word_Item_Type.si_type_id =0;
					Search_word_Item_Type.oldData.si_type_id=Search_word_Item_Type.si_type_id;

					Search_word_Item_Type.ResetChangesFlags();
					Search_word_Item_TypeRecords.Add( Search_word_Item_Type);
				}
				dr.Close();
				if(Search_word_Item_TypeRecords.Count==0)Search_word_Item_Type=null;
				return  true;}
				catch (Exception e)
			{
				if(debugMode) MessageBox.Show(e.Message);
				if(debugExceptionsMode) throw e;
			}return false;
		}


	#endregion
	#endregion

	#region Navigation Methods
	/// <summary>
	/// The condition goes to GetRecord, which prepends WHERE and reads only the first row;
	/// ascending order makes that the smallest colName value above cmpValue. With colName si_sw_id
	/// and cmpValue 5 the query ends in WHERE si_sw_id&gt;'5' ORDER BY si_sw_id.
	/// </summary>
	public bool GetNext(string colName, string cmpValue, out ClsSearch_word_Item_Type nextRecord) 
	{
		// Doubling single quotes keeps cmpValue inside its literal and a null cmpValue compares
		// against an empty string; colName is inserted as given.
		return GetRecord( colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out  nextRecord);
	}

	/// <summary>
	/// sqlCondition is joined with AND after the comparison and inserted as given, so it must be
	/// valid SQL on its own.
	/// </summary>
	public bool GetNext(string colName,  string cmpValue,string sqlCondition, out ClsSearch_word_Item_Type nextRecord) 
	{
		return GetRecord( colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out  nextRecord);
	}

	/// <summary>
	/// Strictly-less-than with descending order makes the first row read the nearest value below
	/// cmpValue; when nothing lies below, GetRecord returns true with a null record.
	/// </summary>
	public bool GetPrevious(string colName, string cmpValue, out  ClsSearch_word_Item_Type prevRecord) 
	{
		return GetRecord( colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out  prevRecord);
	}

	public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out  ClsSearch_word_Item_Type prevRecord) 
	{
		return GetRecord( colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out  prevRecord);
	}

	/// <summary>
	/// Reads through the shared sqlEngine in ascending order and hands the open reader to
	/// GetRecord(SqlDataReader, out ...); a ReadData failure returns false with null, while a
	/// mapping failure throws out of this method, which has no catch.
	/// </summary>
	public bool GetFirst(string colName, out  ClsSearch_word_Item_Type firstRecord) 
	{
		firstRecord=null;
		if(!sqlEngine.ReadData( "SELECT * FROM [Search_word_Item_Type] ORDER BY " + colName, out SqlDataReader dr))
			return false;
		else{
			if (! GetRecord( dr, out firstRecord) ) throw new Exception("Error in Get function");
			else
				dr.Close();
			return true;	
		}
	}
	// Get first Search_word_Item_Type Item record satisfies a certain condition
	public bool GetFirst(string colName, string sqlCondition, out  ClsSearch_word_Item_Type firstRecord) 
	{
		firstRecord=null;
		// sqlCondition is placed before ORDER BY, so it must not carry its own ordering.
		if(!sqlEngine.ReadData( "SELECT * FROM [Search_word_Item_Type] WHERE " + sqlCondition +" ORDER BY " + colName, out SqlDataReader dr))
			return false;
		else{
			if (! GetRecord( dr, out firstRecord) ) throw new Exception("Error in Get function");
			else
				dr.Close();
			return true;	
		}
	}
	/// <summary>
	/// Descending order puts the largest colName value first, so the mapped row is the last one in
	/// that order.
	/// </summary>
	public bool GetLast(string colName, out ClsSearch_word_Item_Type lastRecord) 
	{
		lastRecord=null;
		if(!sqlEngine.ReadData( "SELECT * FROM [Search_word_Item_Type] ORDER BY " + colName +" DESC", out SqlDataReader dr))
			return false;
		else{
			if (! GetRecord( dr, out lastRecord) ) throw new Exception("Error in Get function");
			else
				dr.Close();
			return true;	
		}
	}
	// Get last Search_word_Item_Type Item record satisfies a certain condition
	public bool GetLast(string colName,  string sqlCondition, out ClsSearch_word_Item_Type lastRecord) 
	{
		lastRecord=null;
		if(!sqlEngine.ReadData( "SELECT * FROM [Search_word_Item_Type] WHERE " + sqlCondition + " ORDER BY " + colName +" DESC", out SqlDataReader dr))
			return false;
		else{
			if (! GetRecord( dr, out lastRecord) ) throw new Exception("Error in Get function");
			else
				dr.Close();
			return true;	
		}
	}
	#endregion

	#region Add, Update, Delete Methods

	/// <summary>
	/// Builds the column and value lists only from columns whose changed flag is set; both set with
	/// 4 and 9 gives INSERT INTO [Search_word_Item_Type] (si_sw_id,si_type_id) VALUES (N'4',N'9').
	/// With no flag set it returns true without touching the database.
	/// </summary>
	public bool Add()
	{

		string insertCommand;
		string insertNames="";
		string insertValues="";
		
		ArrayList parameters=new ArrayList();

		try 
		{
			if ( si_sw_id_changed)
			{ 
				insertNames+="si_sw_id,";
				insertValues+="N'" + si_sw_id.ToString() +"'," ;}
			if ( si_type_id_changed)
			{ 
				insertNames+="si_type_id,";
				insertValues+="N'" + si_type_id.ToString() +"'," ;}
			if(insertNames=="")return true;
			// Both lists end with a comma after their last entry, which is cut here.
			insertNames=insertNames.Substring(0,insertNames.Length-1);
			insertValues=insertValues.Substring(0,insertValues.Length-1);
			insertCommand ="INSERT INTO [Search_word_Item_Type] (" + insertNames +") VALUES (" + insertValues + ")";

			if(parameters.Count==0)
			{
				if( !sqlEngine.NonQueryCommand( insertCommand ) ) 
					throw new Exception("Error in Add function, can not execute sql statement");
			}
			else if( !sqlEngine.NonQueryCommand( insertCommand, parameters ) ) 
					throw new Exception("Error in Add function, can not execute sql statement");

			// oldData and the flags are updated only after the insert succeeded, so a failed
			// insert leaves the changed flags set.
			oldData.si_sw_id = si_sw_id;

			oldData.si_type_id = si_type_id;
 			this.ResetChangesFlags();
			// The nested ifs require both switches to be true; the else below belongs to the
			// innermost if on the parameter count.
			if(ClsFenmevik.replicationActive)
			if(replicationActive)
				if(parameters.Count==0)	Replicate(insertCommand);
				else					Replicate(insertCommand, parameters);

			return true;

		}
		catch (Exception e)
		{
			if(debugMode) MessageBox.Show(e.Message);
			if(debugExceptionsMode) throw e;
		}

			return false;

	}

	// Create Insert SQL commands to be used in replication
	// The parameters are the transaction list and parameters list
	// the function will add to transaction and parameters lists
	public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
	{

		string insertCommand;
		string insertNames="";
		string insertValues="";
		ArrayList parms=new ArrayList();

		try 
		{
			if ( si_sw_id_changed)
			{ 
				insertNames+="si_sw_id,";

				insertValues+="N'" + si_sw_id.ToString() +"'," ;}

			if ( si_type_id_changed)
			{ 
				insertNames+="si_type_id,";

				insertValues+="N'" + si_type_id.ToString() +"'," ;}
			if(insertNames=="")return true;
			insertNames=insertNames.Substring(0,insertNames.Length-1);
			insertValues=insertValues.Substring(0,insertValues.Length-1);
			insertCommand ="INSERT INTO [Search_word_Item_Type] (" + insertNames +") VALUES (" + insertValues + ")";

			// The command and its parameter list are appended together, keeping transactions and
			// parameters aligned index by index.
			transactions.Add(insertCommand);
			parameters.Add(parms);

			oldData.si_sw_id = si_sw_id;

			oldData.si_type_id = si_type_id;
 			// The flags are cleared before the collected commands run, so a second call returns
 			// true without appending another INSERT.
 			this.ResetChangesFlags();
			if(ClsFenmevik.replicationActive)
			if(replicationActive)
				if(parms.Count==0)	ReplicateSqlCommands(insertCommand, ref transactions,ref parameters);
				else				ReplicateSqlCommands(insertCommand, parms, ref transactions, ref parameters);

			return true;

		}
		catch (Exception e)
		{
			if(debugMode) MessageBox.Show(e.Message);
			if(debugExceptionsMode) throw e;
		}

			return false;

	}
	/// <summary>
	/// Deletes by the current key values rather than oldData, trimming the trailing ' AND ' as the
	/// key lookups do; afterwards the flags are reset but the object keeps its values.
	/// </summary>
	public bool Delete()
	{
		// delete command
		string deleteCommand = "DELETE FROM [Search_word_Item_Type] WHERE si_sw_id='" + si_sw_id.ToString() +"' AND si_type_id='" + si_type_id.ToString() +"' AND "; 
		deleteCommand= deleteCommand.Substring(0,deleteCommand.Length-5);

		try
		{
			if( !sqlEngine.NonQueryCommand( deleteCommand ) ) 
				throw new Exception("Error in Delete function");
			// reset changes flags
			this.ResetChangesFlags();
			if(ClsFenmevik.replicationActive)
			if(replicationActive)
				Replicate(deleteCommand);
			return true;
		}
		catch (Exception e)
		{
			if(debugMode) MessageBox.Show(e.Message);
			if(debugExceptionsMode) throw e;
		}

		return false;
	}

	// This function is used by the replication manager to create
	// SQL statements for replication but without execution he statements
	// the function adds to transactions and parameters
	public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
	{
		// delete command
		string deleteCommand = "DELETE FROM [Search_word_Item_Type] WHERE si_sw_id='" + si_sw_id.ToString() +"' AND si_type_id='" + si_type_id.ToString() +"' AND "; 
		deleteCommand= deleteCommand.Substring(0,deleteCommand.Length-5);
		try
		{

			// A fresh empty list goes into parameters alongside the command so both lists stay
			// aligned.
			transactions.Add(deleteCommand);
		
			parameters.Add(new System.Collections.ArrayList());

			if(ClsFenmevik.replicationActive)
			if(replicationActive)
				ReplicateSqlCommands(deleteCommand, ref  transactions,ref   parameters);
			return true;
		}
		catch (Exception e)
		{
			if(debugMode) MessageBox.Show(e.Message);
			if(debugExceptionsMode) throw e;
		}

		return false;
	}

	/// <summary>
	/// Writes only changed columns, each as an N'' literal from the backing fields; with only
	/// si_type_id changed to 9 the SET part is SET si_type_id=N'9'. With no flag set it returns
	/// true and sends no SQL.
	/// </summary>
	public bool Update()
	{
		string updateCommand = "UPDATE [Search_word_Item_Type] SET ";
		ArrayList parameters=new ArrayList();

		try
		{
			string updateValues="";
			if ( si_sw_id_changed)
				updateValues+="si_sw_id=N'" + df_si_sw_id  .ToString() +"'," ;

			if ( si_type_id_changed)
				updateValues+="si_type_id=N'" + df_si_type_id  .ToString() +"'," ;
			if(updateValues=="")return true;
			updateCommand+=updateValues;
			// A non-empty SET list always ends in a comma, which this strips.
			if (updateCommand[updateCommand.Length -1] == ',') 
				updateCommand = updateCommand.Substring(0, updateCommand.Length -1);

			// The row is located by the backing fields' current values, built with the same
			// trailing ' AND ' trim as the other key conditions.
			string updateCondition 	=" WHERE ";
			updateCondition+="si_sw_id='" + df_si_sw_id.ToString() +"' AND ";
			updateCondition+="si_type_id='" + df_si_type_id.ToString() +"' AND ";
			updateCondition= updateCondition.Substring(0,updateCondition.Length-5);
			updateCommand+=updateCondition;
			if(parameters.Count==0)
			{
				if( !sqlEngine.NonQueryCommand( updateCommand ) ) 
					throw new Exception("Error in Update function");
			}
			else if( !sqlEngine.NonQueryCommand( updateCommand, parameters ) ) 
					throw new Exception("Error in Update function");

		oldData.si_sw_id = si_sw_id;


 		oldData.si_type_id = si_type_id;

			// reset changes flags
 			this.ResetChangesFlags();
			if(ClsFenmevik.replicationActive)
			if(replicationActive)
				if(parameters.Count==0) Replicate(updateCommand);
				else					Replicate(updateCommand, parameters);

			return true;
		}
		catch (Exception e)
		{
			if(debugMode) MessageBox.Show(e.Message);
			if(debugExceptionsMode) throw e;
		}


		return false;
	
	}

	// This function is used by the replication manager to create
	// SQL statements for replication but without execution he statements
	// the function adds to transactions and parameters
	public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
	{
		string updateCommand = "UPDATE [Search_word_Item_Type] SET ";
		ArrayList parms=new ArrayList();

		try
		{
			string updateValues="";
			if ( si_sw_id_changed)
				updateValues+="si_sw_id=N'" + df_si_sw_id  .ToString() +"'," ;

			if ( si_type_id_changed)
				updateValues+="si_type_id=N'" + df_si_type_id  .ToString() +"'," ;
			if(updateValues=="")return true;
			updateCommand+=updateValues;
			if (updateCommand[updateCommand.Length -1] == ',') 
				updateCommand = updateCommand.Substring(0, updateCommand.Length -1);
			string updateCondition 	=" WHERE ";
			updateCondition+="si_sw_id='" + df_si_sw_id.ToString() +"' AND ";
			updateCondition+="si_type_id='" + df_si_type_id.ToString() +"' AND ";
			updateCondition= updateCondition.Substring(0,updateCondition.Length-5);
			updateCommand+=updateCondition;
			// Appended rather than run; the flags are cleared right after, as in AddSqlCommands.
			transactions.Add(updateCommand);
			parameters.Add(parms);

		oldData.si_sw_id = si_sw_id;


 		oldData.si_type_id = si_type_id;

			// reset changes flags
 			this.ResetChangesFlags();
			if(ClsFenmevik.replicationActive)
			if(replicationActive)
				if(parms.Count==0) ReplicateSqlCommands(updateCommand, ref  transactions,ref   parameters);
				else				ReplicateSqlCommands(updateCommand, parms, ref  transactions,ref   parameters);

			return true;
		}
		catch (Exception e)
		{
			if(debugMode) MessageBox.Show(e.Message);
			if(debugExceptionsMode) throw e;
		}


		return false;
	
	}
	#endregion
	/// <summary>
	/// Static counterparts of the instance Get methods for callers without an object; they use the
	/// same static connectionString, sqlEngine and debug switches.
	/// </summary>
	public static class Functions
	{
		#region Get Methods
		/// <summary>
		/// Behaves like the instance GetRecord(condition, out): true with null when no row matches,
		/// false with null on failure.
		/// </summary>
		public static bool GetRecord( string condition, out ClsSearch_word_Item_Type Search_word_Item_Type)
		{
			Search_word_Item_Type = new ClsSearch_word_Item_Type();
			string selectCommand = "SELECT * FROM [Search_word_Item_Type]";
			selectCommand +=" WHERE " + condition;

			try
			{
			SqlEngine sqlengine= new SqlEngine(connectionString);
			SqlDataReader dr;
				if(!sqlengine.ReadData( selectCommand, out dr))
					throw new Exception("Error in Get function");

				if (dr.Read())
				{
	
					if (!Convert.IsDBNull(dr["si_sw_id"]))
					{
						Search_word_Item_Type.si_sw_id = Convert.ToInt64(dr["si_sw_id"].ToString());
					}
					else
						Search_word_Item_Type.si_sw_id =0;
					Search_word_Item_Type.oldData.si_sw_id=Search_word_Item_Type.si_sw_id;

					if (!Convert.IsDBNull(dr["si_type_id"]))
					{
						Search_word_Item_Type.si_type_id = Convert.ToInt64(dr["si_type_id"].ToString());
					}
					else
						Search_word_Item_Type.si_type_id =0;
					Search_word_Item_Type.oldData.si_type_id=Search_word_Item_Type.si_type_id;

					Search_word_Item_Type.ResetChangesFlags();
				}
				else
					Search_word_Item_Type=null;
					dr.Close();
				return  true;
			}
			catch (Exception e)
			{
				if(debugMode) MessageBox.Show(e.Message);
				if(debugExceptionsMode) throw e;
			}
Search_word_Item_Type = null;
return false;
		}
		#region Connection methods

		/// <summary>
		/// Same mapping as the instance GetRecords, reading through the shared sqlEngine.
		/// </summary>
		public static bool GetRecords( string condition, out ArrayList Search_word_Item_TypeRecords)
		{
			ClsSearch_word_Item_Type Search_word_Item_Type;
			Search_word_Item_TypeRecords = new ArrayList();
			string selectCommand = "SELECT * FROM [Search_word_Item_Type]";
			selectCommand +=" WHERE " + condition;

			try
			{
				if(!sqlEngine.ReadData( selectCommand, out SqlDataReader dr))
					throw new Exception("Error in Get function");
				while (dr.Read())
				{
					Search_word_Item_Type = new ClsSearch_word_Item_Type();
					if (!Convert.IsDBNull(dr["si_sw_id"]))
					{
						Search_word_Item_Type.si_sw_id = Convert.ToInt64(dr["si_sw_id"].ToString());
					}
					else
						Search_word_Item_Type.si_sw_id =0;
					Search_word_Item_Type.oldData.si_sw_id=Search_word_Item_Type.si_sw_id;

					if (!Convert.IsDBNull(dr["si_type_id"]))
					{
						Search_word_Item_Type.si_type_id = Convert.ToInt64(dr["si_type_id"].ToString());
					}
					else
						Search_word_Item_Type.si_type_id =0;
					Search_word_Item_Type.oldData.si_type_id=Search_word_Item_Type.si_type_id;

					Search_word_Item_Type.ResetChangesFlags();
					Search_word_Item_TypeRecords.Add( Search_word_Item_Type);
				}
				dr.Close();
				return  true;
			}
			catch (Exception e)
			{
				if(debugMode) MessageBox.Show(e.Message);
				if(debugExceptionsMode) throw e;
			}return false;
		}
		public static bool GetAll( out ArrayList Search_word_Item_TypeRecords)
		{
			ClsSearch_word_Item_Type Search_word_Item_Type;
			Search_word_Item_TypeRecords = new ArrayList();
			string selectCommand = "SELECT * FROM [Search_word_Item_Type]";
			try
			{
				if(!sqlEngine.ReadData( selectCommand, out SqlDataReader dr))
					throw new Exception("Error in Get function");
				while (dr.Read())
				{
					Search_word_Item_Type = new ClsSearch_word_Item_Type();
					if (!Convert.IsDBNull(dr["si_sw_id"]))
					{
						Search_word_Item_Type.si_sw_id = Convert.ToInt64(dr["si_sw_id"].ToString());
					}
					else
						Search_word_Item_Type.si_sw_id =0;
					Search_word_Item_Type.oldData.si_sw_id=Search_word_Item_Type.si_sw_id;

					if (!Convert.IsDBNull(dr["si_type_id"]))
					{
						Search_word_Item_Type.si_type_id = Convert.ToInt64(dr["si_type_id"].ToString());
					}
					else
						Search_word_Item_Type.si_type_id =0;
					Search_word_Item_Type.oldData.si_type_id=Search_word_Item_Type.si_type_id;

					Search_word_Item_Type.ResetChangesFlags();
					Search_word_Item_TypeRecords.Add( Search_word_Item_Type);
				}
				dr.Close();
				if(Search_word_Item_TypeRecords.Count==0)Search_word_Item_Type=null;
				return  true;}
				catch (Exception e)
			{
				if(debugMode) MessageBox.Show(e.Message);
				if(debugExceptionsMode) throw e;
			}return false;
		}


	#endregion
		#endregion
	}

}
	#endregion
	#region class for table Search_word_product_lines

[Serializable()]
public partial class ClsSearch_word_product_lines
{
	#region Members Variables
		/// <summary>
		/// Backing fields for the two key columns; the public properties write them and also update
		/// oldData and the changed flags.
		/// </summary>
		private long df_sp_sw_id;
private long df_sp_pl_id;

		#endregion

#region basic SQL
		/// <summary>
		/// Default SELECT for the table; the BasicQueryString property replaces it as a whole.
		/// </summary>
		private string basicQueryString="SELECT * FROM [Search_word_product_lines]";
		/// <summary>
		/// SQL queries that DependanciesExist runs, each checked for returned rows.
		/// </summary>
		public ArrayList  relationshipChecks=new ArrayList();
#endregion

	// changes flags
	public bool sp_sw_id_changed=false;
	public bool sp_pl_id_changed=false;
	/// <summary>
	/// Every property set stores the new value here too, so after a set it equals the current
	/// value.
	/// </summary>
	private OldData oldData=new OldData();

	#region Constructors

	public ClsSearch_word_product_lines(){ }

	/// <summary>
	/// Goes through the properties, so both changed flags end up set and both columns are pending.
	/// </summary>
	public ClsSearch_word_product_lines(long sp_sw_id,long sp_pl_id)
	{
		this.sp_sw_id=sp_sw_id;
		this.sp_pl_id=sp_pl_id;
	}


	#endregion

	#region Methods

	/// <summary>
	/// Runs each query in relationshipChecks through DataExists and stops at the first that reports
	/// rows. The out value starts true, so an empty list reports a dependency; a failing DataExists
	/// call returns false at once.
	/// </summary>
	public bool DependanciesExist(out bool dependancyExists)
	{
		dependancyExists=true;
		try{
			foreach (string rc in relationshipChecks)
			{
				if(!sqlEngine.DataExists(rc,out dependancyExists))
					return false;
				if(dependancyExists)
					return true;
			}
			return true;
		}
		catch (Exception e)
		{
			if(debugMode) MessageBox.Show(e.Message);
			if(debugExceptionsMode) throw e;
		}
		return false;
	}
	public override string ToString()
	{
		return "Search_word_product_lines";
	}
	#endregion

	#region Properties

	// this is the basic query string, the programmer could modify the selection criteria; any legal condition could be used
	public string BasicQueryString
	{
		get{ return basicQueryString; }
		set{ basicQueryString=value; }
	}

	public long sp_sw_id
	{
		get{ return df_sp_sw_id; }
		// Each set updates the backing field and oldData together and raises the changed flag,
		// even when the value is the same.
		set{ df_sp_sw_id=value; 
		oldData.sp_sw_id=value;
		sp_sw_id_changed=true;}   // update changed flag
	}
	public long sp_pl_id
	{
		get{ return df_sp_pl_id; }
		set{ df_sp_pl_id=value; 
		oldData.sp_pl_id=value;
		sp_pl_id_changed=true;}   // update changed flag
	}
	#endregion
	/// <summary>
	/// Called after loading so that only later property sets count as pending changes.
	/// </summary>
	public void ResetChangesFlags()
	{
		sp_sw_id_changed=false;
		sp_pl_id_changed=false;
	}

	/// <summary>
	/// Advances the caller's reader by one row and maps it into a new object, leaving the reader
	/// open for the caller. No further row gives true with null; an exception gives false with null
	/// unless rethrown.
	/// </summary>
	public bool GetRecord(SqlDataReader dr, out ClsSearch_word_product_lines Search_word_product_lines)
	{
		Search_word_product_lines = new ClsSearch_word_product_lines();
		try
		{
			if (dr.Read())
			{
				// The setters raise the flags and copy into oldData; the ResetChangesFlags call
				// below clears the flags so the loaded object has nothing pending.
				if (!Convert.IsDBNull(dr["sp_sw_id"]))
				{
					Search_word_product_lines.sp_sw_id = Convert.ToInt64(dr["sp_sw_id"].ToString());
				}
				else
					Search_word_product_lines.sp_sw_id =0;
				Search_word_product_lines.oldData.sp_sw_id=Search_word_product_lines.sp_sw_id;

				if (!Convert.IsDBNull(dr["sp_pl_id"]))
				{
					Search_word_product_lines.sp_pl_id = Convert.ToInt64(dr["sp_pl_id"].ToString());
				}
				else
					Search_word_product_lines.sp_pl_id =0;
				Search_word_product_lines.oldData.sp_pl_id=Search_word_product_lines.sp_pl_id;

				Search_word_product_lines.ResetChangesFlags();
			}
			else
				Search_word_product_lines=null;
			return true;
		}
		catch (Exception e)
		{
			if(debugMode) MessageBox.Show(e.Message);
			if(debugExceptionsMode) throw e;
		}
		Search_word_product_lines=null;
		return false;
	}

}

	#endregion

}
// the end
