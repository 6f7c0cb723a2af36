/*
 * Maps one row of the Product_ProductForFile_Price_History table onto an object whose nullable
 * properties each carry a public "_changed" flag and are mirrored into a private oldData object.
 * Four GetRecord overloads fill the object from a row. One reads from a reader the caller
 * supplies, one from a caller-written WHERE condition, and two from the current pfh_id key. Each
 * turns DBNull into null (or 0 for the key), writes the mirror and clears the flags.
 * DependanciesExist runs the query strings held in relationshipChecks through the shared
 * ClsFenmevik.sqlEngine. Every method catches its own exceptions, shows them when debugMode is
 * set, rethrows them when debugExceptionsMode is set, and otherwise returns false.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using GenericDBEngine;

public static partial class ClsFenmevik
{
// C# Code for the table Product_ProductForFile_Price_History

	[Serializable]
	public partial class ClsProduct_ProductForFile_Price_History 
	{
		// Product_ProductForFile_Price_History

		// Constructors
		public ClsProduct_ProductForFile_Price_History(){}

		/// <summary>
		/// Sets the key through the pfh_id property, so oldData.pfh_id gets the same value;
		/// GetRecord(out ...) relies on this constructor to seed the object it returns.
		/// </summary>
		public ClsProduct_ProductForFile_Price_History(Int64 pfh_id)
		{
			this.pfh_id = pfh_id;
		}

		/// <summary>
		/// Holds a SELECT of all columns from the table, with no WHERE clause; it can be read or
		/// replaced through BasicQueryString.
		/// </summary>
		private string basicQueryString = "SELECT * FROM [Product_ProductForFile_Price_History]";

		
		// For referential integrity
		public ArrayList relationshipChecks = new ArrayList();
		

		/// <summary>
		/// The return value reports whether the check ran without error, and dependancyExists
		/// reports whether any related row was found. With an empty relationshipChecks list, the
		/// loop never runs and the method returns true with dependancyExists still true from the
		/// line below. When every query finds nothing, it returns true with the value the last
		/// DataExists call wrote.
		/// </summary>
		public bool DependanciesExist(out bool dependancyExists)
		{
			// Starts as true, so callers that read only the out value treat an unchecked or empty
			// list as "dependencies exist".
			dependancyExists=true;

			try
			{
				// Each entry is a complete query string, cast from the untyped ArrayList; a
				// non-string entry throws InvalidCastException and ends up in the catch block.
				foreach (string relationBasicQueryString in relationshipChecks)
				{
					// A false result from DataExists means the query itself failed; the method
					// stops at once and leaves dependancyExists as that call set it.
					if (!ClsFenmevik.sqlEngine.DataExists(relationBasicQueryString, out dependancyExists))
						return false;

					// The first query that finds data ends the loop, so later queries are not run.
					if(dependancyExists)
					{
						return true;
					}
				}
				return true;
			} 
			catch(Exception ex) 
			{
				// Both debug switches are static flags on ClsFenmevik: the first shows the message
				// box, the second rethrows, and with neither set the failure is reported only
				// through the false return.
				if(ClsFenmevik.debugMode)
					MessageBox.Show(ex.Message);

				if(ClsFenmevik.debugExceptionsMode)
					throw(ex);
		
				return false;

			}
		}

		// used in a data bound PropertyManager
		public override string ToString()
		{
			// Returns the fixed table name, not any field values, so every instance shows the same
			// text when displayed through data binding.
			return "Product_ProductForFile_Price_History";
		}

		// Properties
		public string BasicQueryString
		{
			get{return this.basicQueryString;}
			set{this.basicQueryString = value;}
		}

		
		private Int64 df_pfh_id;
		/// <summary>
		/// The key property has no comparison and no flag update. Every assignment writes both the
		/// backing field and oldData.pfh_id, and nothing in this setter sets pfh_id_changed.
		/// </summary>
		public Int64 pfh_id
		{
			get{return df_pfh_id;}
			set
			{
				df_pfh_id = value;
				oldData.pfh_id = value;
			}
		}

		public bool pfh_id_changed = false;

		private Int32? df_pfh_p_id;
		public Int32? pfh_p_id
		{
			get{return df_pfh_p_id;}
			set
			{
				// The new value is compared with the copy in oldData, not with df_pfh_p_id.
				// Assigning the value already held there leaves both the field and the flag
				// untouched; null compares equal to null under lifted nullable equality.
				if(oldData.pfh_p_id != value)
				{
					df_pfh_p_id = value;
					// The mirror is updated with the field, so a later assignment of the same
					// value is not treated as a change.
					oldData.pfh_p_id = value;
					// The flag stays true until ResetChangesFlags clears it; no setter ever sets
					// it back to false.
					pfh_p_id_changed = true;
				}
			}
		}

		public bool pfh_p_id_changed = false;

		private Int32? df_pfh_prf_id;
		public Int32? pfh_prf_id
		{
			get{return df_pfh_prf_id;}
			set
			{
				// Same pattern as pfh_p_id: compare against oldData, then update the field, the
				// mirror and the flag together.
				if(oldData.pfh_prf_id != value)
				{
					df_pfh_prf_id = value;
					oldData.pfh_prf_id = value;
					pfh_prf_id_changed = true;
				}
			}
		}

		public bool pfh_prf_id_changed = false;

		private Int32? df_pfh_market_id;
		public Int32? pfh_market_id
		{
			get{return df_pfh_market_id;}
			set
			{
				if(oldData.pfh_market_id != value)
				{
					df_pfh_market_id = value;
					oldData.pfh_market_id = value;
					pfh_market_id_changed = true;
				}
			}
		}

		public bool pfh_market_id_changed = false;

		private decimal? df_pfh_new_price;
		public decimal? pfh_new_price
		{
			get{return df_pfh_new_price;}
			set
			{
				// Decimal comparison is by numeric value, so 10.0 and 10.00 count as equal and do
				// not set the flag.
				if(oldData.pfh_new_price != value)
				{
					df_pfh_new_price = value;
					oldData.pfh_new_price = value;
					pfh_new_price_changed = true;
				}
			}
		}

		public bool pfh_new_price_changed = false;

		private decimal? df_pfh_old_price;
		public decimal? pfh_old_price
		{
			get{return df_pfh_old_price;}
			set
			{
				if(oldData.pfh_old_price != value)
				{
					df_pfh_old_price = value;
					oldData.pfh_old_price = value;
					pfh_old_price_changed = true;
				}
			}
		}

		public bool pfh_old_price_changed = false;

		private DateTime? df_pfh_change_date;
		public DateTime? pfh_change_date
		{
			get{return df_pfh_change_date;}
			set
			{
				// DateTime equality compares ticks only, so two values at the same instant with
				// different Kind are treated as equal here.
				if(oldData.pfh_change_date != value)
				{
					df_pfh_change_date = value;
					oldData.pfh_change_date = value;
					pfh_change_date_changed = true;
				}
			}
		}

		public bool pfh_change_date_changed = false;

		private Int32? df_pfh_market_location_id;
		public Int32? pfh_market_location_id
		{
			get{return df_pfh_market_location_id;}
			set
			{
				if(oldData.pfh_market_location_id != value)
				{
					df_pfh_market_location_id = value;
					oldData.pfh_market_location_id = value;
					pfh_market_location_id_changed = true;
				}
			}
		}

		public bool pfh_market_location_id_changed = false;

		private decimal? df_pfh_discount_price;
		public decimal? pfh_discount_price
		{
			get{return df_pfh_discount_price;}
			set
			{
				if(oldData.pfh_discount_price != value)
				{
					df_pfh_discount_price = value;
					oldData.pfh_discount_price = value;
					pfh_discount_price_changed = true;
				}
			}
		}

		public bool pfh_discount_price_changed = false;

		private byte? df_pfh_status;
		public byte? pfh_status
		{
			get{return df_pfh_status;}
			set
			{
				// Same compare-then-flag pattern applied to the byte-sized status column.
				if(oldData.pfh_status != value)
				{
					df_pfh_status = value;
					oldData.pfh_status = value;
					pfh_status_changed = true;
				}
			}
		}

		public bool pfh_status_changed = false;

		/// <summary>
		/// Clears every "_changed" flag, including pfh_id_changed. Each GetRecord overload calls it
		/// after all properties are assigned, because the setters raise their flags while a row is
		/// being loaded.
		/// </summary>
		public void ResetChangesFlags() //made for entities
		{
			pfh_id_changed = false;
			pfh_p_id_changed = false;
			pfh_prf_id_changed = false;
			pfh_market_id_changed = false;
			pfh_new_price_changed = false;
			pfh_old_price_changed = false;
			pfh_change_date_changed = false;
			pfh_market_location_id_changed = false;
			pfh_discount_price_changed = false;
			pfh_status_changed = false;
		}

		// Object that mirrors the record in the database
		private OldData oldData = new OldData();

		/// <summary>
		/// Reads at most one row from a reader the caller owns and leaves it open. Repeated calls
		/// on the same reader return successive rows and then null once it is exhausted. The result
		/// is always a new instance, never this one.
		/// </summary>
		public bool GetRecord(SqlDataReader dr, out ClsProduct_ProductForFile_Price_History Product_ProductForFile_Price_History)
		{
			Product_ProductForFile_Price_History = new ClsProduct_ProductForFile_Price_History();
			try
			{				
				// No row leaves the out parameter null while the method still returns true, so
				// callers must test the object rather than rely on the return value alone.
				if (dr.Read()) 
				{
					// The key column is a non-nullable Int64, so DBNull is stored as 0 instead of
					// null.
					if(!Convert.IsDBNull(dr["pfh_id"]))
					{
						// Each column value goes through its string form before conversion, so the
						// stored database type must produce text that the matching Convert method
						// accepts.
						Product_ProductForFile_Price_History.pfh_id = Convert.ToInt64(dr["pfh_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_id = 0;

					Product_ProductForFile_Price_History.oldData.pfh_id = Product_ProductForFile_Price_History.pfh_id;
				
					// Nullable columns map DBNull to null. Assigning through the property instead
					// of the backing field raises the change flag, which the reset call at the end
					// of the row clears.
					if(!Convert.IsDBNull(dr["pfh_p_id"]))
					{
						Product_ProductForFile_Price_History.pfh_p_id = Convert.ToInt32(dr["pfh_p_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_p_id = null;

					Product_ProductForFile_Price_History.oldData.pfh_p_id = Product_ProductForFile_Price_History.pfh_p_id;
				
					if(!Convert.IsDBNull(dr["pfh_prf_id"]))
					{
						Product_ProductForFile_Price_History.pfh_prf_id = Convert.ToInt32(dr["pfh_prf_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_prf_id = null;

					Product_ProductForFile_Price_History.oldData.pfh_prf_id = Product_ProductForFile_Price_History.pfh_prf_id;
				
					if(!Convert.IsDBNull(dr["pfh_market_id"]))
					{
						Product_ProductForFile_Price_History.pfh_market_id = Convert.ToInt32(dr["pfh_market_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_market_id = null;

					Product_ProductForFile_Price_History.oldData.pfh_market_id = Product_ProductForFile_Price_History.pfh_market_id;
				
					if(!Convert.IsDBNull(dr["pfh_new_price"]))
					{
						Product_ProductForFile_Price_History.pfh_new_price = Convert.ToDecimal(dr["pfh_new_price"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_new_price = null;

					Product_ProductForFile_Price_History.oldData.pfh_new_price = Product_ProductForFile_Price_History.pfh_new_price;
				
					if(!Convert.IsDBNull(dr["pfh_old_price"]))
					{
						Product_ProductForFile_Price_History.pfh_old_price = Convert.ToDecimal(dr["pfh_old_price"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_old_price = null;

					Product_ProductForFile_Price_History.oldData.pfh_old_price = Product_ProductForFile_Price_History.pfh_old_price;
				
					if(!Convert.IsDBNull(dr["pfh_change_date"]))
					{
						Product_ProductForFile_Price_History.pfh_change_date = Convert.ToDateTime(dr["pfh_change_date"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_change_date = null;

					Product_ProductForFile_Price_History.oldData.pfh_change_date = Product_ProductForFile_Price_History.pfh_change_date;
				
					if(!Convert.IsDBNull(dr["pfh_market_location_id"]))
					{
						Product_ProductForFile_Price_History.pfh_market_location_id = Convert.ToInt32(dr["pfh_market_location_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_market_location_id = null;

					Product_ProductForFile_Price_History.oldData.pfh_market_location_id = Product_ProductForFile_Price_History.pfh_market_location_id;
				
					if(!Convert.IsDBNull(dr["pfh_discount_price"]))
					{
						Product_ProductForFile_Price_History.pfh_discount_price = Convert.ToDecimal(dr["pfh_discount_price"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_discount_price = null;

					Product_ProductForFile_Price_History.oldData.pfh_discount_price = Product_ProductForFile_Price_History.pfh_discount_price;
				
					if(!Convert.IsDBNull(dr["pfh_status"]))
					{
						// Convert.ToByte accepts only 0 to 255; a stored value outside that range
						// raises OverflowException and is handled by the catch block.
						Product_ProductForFile_Price_History.pfh_status = Convert.ToByte(dr["pfh_status"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_status = null;

					Product_ProductForFile_Price_History.oldData.pfh_status = Product_ProductForFile_Price_History.pfh_status;
				
					// Called last so the flags raised by the setters above do not survive; a
					// freshly loaded object reports no changes.
					Product_ProductForFile_Price_History.ResetChangesFlags();
				}
				else
					Product_ProductForFile_Price_History = null;

				// Reached both when a row was loaded and when the reader had no row.
				return true;
			} 
			catch(Exception ex) 
			{
				if(ClsFenmevik.debugMode)
					MessageBox.Show(ex.Message);

				if(ClsFenmevik.debugExceptionsMode)
					throw(ex);
		
				// On failure the caller receives null and false, and any partly filled object is
				// dropped.
				Product_ProductForFile_Price_History = null;
				return false;
			}
		}

		/// <summary>
		/// Loads the first row matching a WHERE condition the caller writes. The condition is the
		/// text after the WHERE keyword, for example "pfh_p_id=5", and it is added to the command
		/// without quoting or parameters.
		/// </summary>
		public bool GetRecord(string condition, out ClsProduct_ProductForFile_Price_History Product_ProductForFile_Price_History)
		{	
			string TSQLCommand = "SELECT * FROM [Product_ProductForFile_Price_History]";
			// Only the first row read is used when the condition matches more than one row; the
			// rest are never read.
			TSQLCommand += " WHERE " + condition;
			
			Product_ProductForFile_Price_History = new ClsProduct_ProductForFile_Price_History();
						
			SqlEngine sqlEngine2;
			SqlDataReader dr;

			try
			{	
				// Opens a separate SqlEngine on ClsFenmevik.connectionString instead of the shared
				// ClsFenmevik.sqlEngine, so this read does not use the shared engine's reader.
				sqlEngine2 = new SqlEngine(ClsFenmevik.connectionString);
				
				// A failed read becomes an exception so that it goes through the same debug
				// handling as any other failure.
				if (!sqlEngine2.ReadData(TSQLCommand,out dr))
					throw new Exception("Error in Get function");
				
				if (dr.Read()) 
				{
					if(!Convert.IsDBNull(dr["pfh_id"]))
					{
						Product_ProductForFile_Price_History.pfh_id = Convert.ToInt64(dr["pfh_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_id = 0;

					Product_ProductForFile_Price_History.oldData.pfh_id = Product_ProductForFile_Price_History.pfh_id;
				
					if(!Convert.IsDBNull(dr["pfh_p_id"]))
					{
						Product_ProductForFile_Price_History.pfh_p_id = Convert.ToInt32(dr["pfh_p_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_p_id = null;

					Product_ProductForFile_Price_History.oldData.pfh_p_id = Product_ProductForFile_Price_History.pfh_p_id;
				
					if(!Convert.IsDBNull(dr["pfh_prf_id"]))
					{
						Product_ProductForFile_Price_History.pfh_prf_id = Convert.ToInt32(dr["pfh_prf_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_prf_id = null;

					Product_ProductForFile_Price_History.oldData.pfh_prf_id = Product_ProductForFile_Price_History.pfh_prf_id;
				
					if(!Convert.IsDBNull(dr["pfh_market_id"]))
					{
						Product_ProductForFile_Price_History.pfh_market_id = Convert.ToInt32(dr["pfh_market_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_market_id = null;

					Product_ProductForFile_Price_History.oldData.pfh_market_id = Product_ProductForFile_Price_History.pfh_market_id;
				
					if(!Convert.IsDBNull(dr["pfh_new_price"]))
					{
						Product_ProductForFile_Price_History.pfh_new_price = Convert.ToDecimal(dr["pfh_new_price"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_new_price = null;

					Product_ProductForFile_Price_History.oldData.pfh_new_price = Product_ProductForFile_Price_History.pfh_new_price;
				
					if(!Convert.IsDBNull(dr["pfh_old_price"]))
					{
						Product_ProductForFile_Price_History.pfh_old_price = Convert.ToDecimal(dr["pfh_old_price"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_old_price = null;

					Product_ProductForFile_Price_History.oldData.pfh_old_price = Product_ProductForFile_Price_History.pfh_old_price;
				
					if(!Convert.IsDBNull(dr["pfh_change_date"]))
					{
						Product_ProductForFile_Price_History.pfh_change_date = Convert.ToDateTime(dr["pfh_change_date"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_change_date = null;

					Product_ProductForFile_Price_History.oldData.pfh_change_date = Product_ProductForFile_Price_History.pfh_change_date;
				
					if(!Convert.IsDBNull(dr["pfh_market_location_id"]))
					{
						Product_ProductForFile_Price_History.pfh_market_location_id = Convert.ToInt32(dr["pfh_market_location_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_market_location_id = null;

					Product_ProductForFile_Price_History.oldData.pfh_market_location_id = Product_ProductForFile_Price_History.pfh_market_location_id;
				
					if(!Convert.IsDBNull(dr["pfh_discount_price"]))
					{
						Product_ProductForFile_Price_History.pfh_discount_price = Convert.ToDecimal(dr["pfh_discount_price"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_discount_price = null;

					Product_ProductForFile_Price_History.oldData.pfh_discount_price = Product_ProductForFile_Price_History.pfh_discount_price;
				
					if(!Convert.IsDBNull(dr["pfh_status"]))
					{
						Product_ProductForFile_Price_History.pfh_status = Convert.ToByte(dr["pfh_status"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_status = null;

					Product_ProductForFile_Price_History.oldData.pfh_status = Product_ProductForFile_Price_History.pfh_status;
				
					Product_ProductForFile_Price_History.ResetChangesFlags();
				}
				else
					Product_ProductForFile_Price_History = null;
				
				// Reached for both the found and the not-found row, so the reader is closed on
				// every successful path.
				dr.Close();

				return true;
			} 
			catch(Exception ex) 
			{
				if(ClsFenmevik.debugMode)
					MessageBox.Show(ex.Message);

				if(ClsFenmevik.debugExceptionsMode)
					throw(ex);
				
				// Every failure, including a conversion error partway through the row, returns
				// null and false.
				Product_ProductForFile_Price_History = null;
				return false;
			}
		}


		/// <summary>
		/// Reloads this instance from the row whose key equals the current df_pfh_id and overwrites
		/// every property. Unlike the other overloads, a missing row counts as a failure.
		/// </summary>
		public bool GetRecord()
		{	
			// Build the where clause
			string whereClause = " WHERE ";
			// The clause is built with a trailing " AND ", which the next line removes again. For
			// df_pfh_id = 42 the text " WHERE pfh_id='42' AND " loses its last five characters and
			// becomes " WHERE pfh_id='42'".
			whereClause = whereClause + "pfh_id='" +
			df_pfh_id.ToString() + "' AND ";
			// Five is the length of " AND "; if the clause format changes, this count must change
			// with it.
			whereClause = whereClause.Substring(0,whereClause.Length - 5);
			
			string TSQLCommand = "SELECT * FROM [Product_ProductForFile_Price_History]" + whereClause;


			SqlEngine sqlEngine2;
			SqlDataReader dr;

			try
			{
				sqlEngine2 = new SqlEngine(ClsFenmevik.connectionString);
			
				if (!sqlEngine2.ReadData(TSQLCommand,out dr))
					throw new Exception("Error in Get function");								
				
				if (dr.Read()) 
				{
					if(!Convert.IsDBNull(dr["pfh_id"]))
					{
						// Assigns through this instance's own properties, so the setters compare
						// against and update this object's oldData.
						pfh_id = Convert.ToInt64(dr["pfh_id"].ToString());
					}
					else
						pfh_id = 0;

					oldData.pfh_id = pfh_id;
				
					if(!Convert.IsDBNull(dr["pfh_p_id"]))
					{
						pfh_p_id = Convert.ToInt32(dr["pfh_p_id"].ToString());
					}
					else
						pfh_p_id = null;

					oldData.pfh_p_id = pfh_p_id;
				
					if(!Convert.IsDBNull(dr["pfh_prf_id"]))
					{
						pfh_prf_id = Convert.ToInt32(dr["pfh_prf_id"].ToString());
					}
					else
						pfh_prf_id = null;

					oldData.pfh_prf_id = pfh_prf_id;
				
					if(!Convert.IsDBNull(dr["pfh_market_id"]))
					{
						pfh_market_id = Convert.ToInt32(dr["pfh_market_id"].ToString());
					}
					else
						pfh_market_id = null;

					oldData.pfh_market_id = pfh_market_id;
				
					if(!Convert.IsDBNull(dr["pfh_new_price"]))
					{
						pfh_new_price = Convert.ToDecimal(dr["pfh_new_price"].ToString());
					}
					else
						pfh_new_price = null;

					oldData.pfh_new_price = pfh_new_price;
				
					if(!Convert.IsDBNull(dr["pfh_old_price"]))
					{
						pfh_old_price = Convert.ToDecimal(dr["pfh_old_price"].ToString());
					}
					else
						pfh_old_price = null;

					oldData.pfh_old_price = pfh_old_price;
				
					if(!Convert.IsDBNull(dr["pfh_change_date"]))
					{
						pfh_change_date = Convert.ToDateTime(dr["pfh_change_date"].ToString());
					}
					else
						pfh_change_date = null;

					oldData.pfh_change_date = pfh_change_date;
				
					if(!Convert.IsDBNull(dr["pfh_market_location_id"]))
					{
						pfh_market_location_id = Convert.ToInt32(dr["pfh_market_location_id"].ToString());
					}
					else
						pfh_market_location_id = null;

					oldData.pfh_market_location_id = pfh_market_location_id;
				
					if(!Convert.IsDBNull(dr["pfh_discount_price"]))
					{
						pfh_discount_price = Convert.ToDecimal(dr["pfh_discount_price"].ToString());
					}
					else
						pfh_discount_price = null;

					oldData.pfh_discount_price = pfh_discount_price;
				
					if(!Convert.IsDBNull(dr["pfh_status"]))
					{
						pfh_status = Convert.ToByte(dr["pfh_status"].ToString());
					}
					else
						pfh_status = null;

					oldData.pfh_status = pfh_status;
				
					ResetChangesFlags();
				}
				else
				{
					// The reader is closed before throwing, because the close after this block is
					// skipped once the exception leaves the if statement.
					dr.Close();
					// Goes to the catch block below: the method returns false, or rethrows when
					// debugExceptionsMode is set.
					throw new Exception("Record not found");
				}

				dr.Close();

				return true;
			} 
			catch(Exception ex) 
			{
				if(ClsFenmevik.debugMode)
					MessageBox.Show(ex.Message);

				if(ClsFenmevik.debugExceptionsMode)
					throw(ex);		

				// Assignments already made before a mid-row failure stay on this instance, and
				// their change flags remain raised because ResetChangesFlags was not reached.
				return false;
			}
		}

		/// <summary>
		/// Reads the row for this instance's current key into a new object and leaves this instance
		/// unchanged. A missing row gives null with a return of true, as in the reader and
		/// condition overloads.
		/// </summary>
		public bool GetRecord(out ClsProduct_ProductForFile_Price_History Product_ProductForFile_Price_History)
		{	
			// Build the where clause
			string whereClause = " WHERE ";
			// Builds the same single-key clause as the parameterless GetRecord, including the trim
			// of the trailing " AND ".
			whereClause = whereClause + "pfh_id='" +
			df_pfh_id.ToString() + "' AND ";
			whereClause = whereClause.Substring(0,whereClause.Length - 5);
			
			// Seeding the new object with the key sets its oldData.pfh_id before any column is
			// read; the row's own pfh_id then overwrites it.
			Product_ProductForFile_Price_History = new ClsProduct_ProductForFile_Price_History(df_pfh_id);
			
			string TSQLCommand = "SELECT * FROM [Product_ProductForFile_Price_History]" + whereClause;


			SqlEngine sqlEngine2;
			SqlDataReader dr;

			try
			{
				sqlEngine2 = new SqlEngine(ClsFenmevik.connectionString);

				// Like the other overloads that run their own query, this one opens a new
				// SqlEngine for each call and does not reuse ClsFenmevik.sqlEngine.
				if (!sqlEngine2.ReadData(TSQLCommand,out dr))
					throw new Exception("Error in Get function");
				
				if (dr.Read()) 
				{
					if(!Convert.IsDBNull(dr["pfh_id"]))
					{
						Product_ProductForFile_Price_History.pfh_id = Convert.ToInt64(dr["pfh_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_id = 0;

					Product_ProductForFile_Price_History.oldData.pfh_id = Product_ProductForFile_Price_History.pfh_id;
				
					if(!Convert.IsDBNull(dr["pfh_p_id"]))
					{
						Product_ProductForFile_Price_History.pfh_p_id = Convert.ToInt32(dr["pfh_p_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_p_id = null;

					Product_ProductForFile_Price_History.oldData.pfh_p_id = Product_ProductForFile_Price_History.pfh_p_id;
				
					if(!Convert.IsDBNull(dr["pfh_prf_id"]))
					{
						Product_ProductForFile_Price_History.pfh_prf_id = Convert.ToInt32(dr["pfh_prf_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_prf_id = null;

					Product_ProductForFile_Price_History.oldData.pfh_prf_id = Product_ProductForFile_Price_History.pfh_prf_id;
				
					if(!Convert.IsDBNull(dr["pfh_market_id"]))
					{
						Product_ProductForFile_Price_History.pfh_market_id = Convert.ToInt32(dr["pfh_market_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_market_id = null;

					Product_ProductForFile_Price_History.oldData.pfh_market_id = Product_ProductForFile_Price_History.pfh_market_id;
				
					if(!Convert.IsDBNull(dr["pfh_new_price"]))
					{
						Product_ProductForFile_Price_History.pfh_new_price = Convert.ToDecimal(dr["pfh_new_price"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_new_price = null;

					Product_ProductForFile_Price_History.oldData.pfh_new_price = Product_ProductForFile_Price_History.pfh_new_price;
				
					if(!Convert.IsDBNull(dr["pfh_old_price"]))
					{
						Product_ProductForFile_Price_History.pfh_old_price = Convert.ToDecimal(dr["pfh_old_price"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_old_price = null;

					Product_ProductForFile_Price_History.oldData.pfh_old_price = Product_ProductForFile_Price_History.pfh_old_price;
				
					if(!Convert.IsDBNull(dr["pfh_change_date"]))
					{
						Product_ProductForFile_Price_History.pfh_change_date = Convert.ToDateTime(dr["pfh_change_date"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_change_date = null;

					Product_ProductForFile_Price_History.oldData.pfh_change_date = Product_ProductForFile_Price_History.pfh_change_date;
				
					if(!Convert.IsDBNull(dr["pfh_market_location_id"]))
					{
						Product_ProductForFile_Price_History.pfh_market_location_id = Convert.ToInt32(dr["pfh_market_location_id"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_market_location_id = null;

					Product_ProductForFile_Price_History.oldData.pfh_market_location_id = Product_ProductForFile_Price_History.pfh_market_location_id;
				
					if(!Convert.IsDBNull(dr["pfh_discount_price"]))
					{
						Product_ProductForFile_Price_History.pfh_discount_price = Convert.ToDecimal(dr["pfh_discount_price"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_discount_price = null;

					Product_ProductForFile_Price_History.oldData.pfh_discount_price = Product_ProductForFile_Price_History.pfh_discount_price;
				
					if(!Convert.IsDBNull(dr["pfh_status"]))
					{
						Product_ProductForFile_Price_History.pfh_status = Convert.ToByte(dr["pfh_status"].ToString());
					}
					else
						Product_ProductForFile_Price_History.pfh_status = null;

					Product_ProductForFile_Price_History.oldData.pfh_status = Product_ProductForFile_Price_History.pfh_status;
				
					// Clears the flags on the returned object only; this instance's flags are
					// never touched by this overload.
					Product_ProductForFile_Price_History.ResetChangesFlags();
				}
				else
					Product_ProductForFile_Price_History = null;

				// Reached for both the found and the not-found row, before true is returned.
				dr.Close();

				return true;
			} 
			catch(Exception ex) 
			{
				if(ClsFenmevik.debugMode)
					MessageBox.Show(ex.Message);

				if(ClsFenmevik.debugExceptionsMode)
					throw(ex);		

				// Any exception, including a failed ReadData or a failed conversion, ends with
				// null and false unless debugExceptionsMode rethrows it.
				Product_ProductForFile_Price_History = null;
				return false;
			}
		}
	}
}
