/*
 * Reads AdsPlaces rows into lists of ClsAdsPlaces, and gives ClsAge_Groups change tracking,
 * lookups, navigation and insert for the Age_Groups table. Each Age_Groups property setter writes
 * its backing field, mirrors the value into oldData and raises a matching _changed flag. Loaders
 * fill objects through those setters, copy each value into oldData and then clear the flags, so a
 * loaded record counts as unchanged. Add inserts only the flagged columns and then resets the
 * baseline and flags. All SQL is built by string concatenation, and failures follow one
 * convention: a message box when debugMode is set, a rethrow when debugExceptionsMode is set,
 * otherwise a false return.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

public static partial class ClsFenmevik
{
	public partial class ClsAdsPlaces
	{
		public static partial class Functions
		{
			/// <summary>
			/// condition is appended verbatim after " WHERE ", so it must be a complete SQL
			/// predicate such as "adsplace_status=1"; an empty string leaves the query ending in a
			/// bare WHERE. The out list is created before the try, so on failure the caller still
			/// receives a list holding any rows read before the error, along with the false return.
			/// </summary>
			public static bool GetRecords(string condition, out ArrayList AdsPlacesRecords)
			{
				AdsPlacesRecords = new ArrayList();
				ClsAdsPlaces adsplacesItem;
				string strQuery = "SELECT * FROM [AdsPlaces]";

				strQuery += " WHERE " + condition;

				try
				{
					SqlDataReader dr;
					if (!sqlEngine.ReadData(strQuery, out dr))
						throw new Exception("Error in Get function");

					while (dr.Read())
					{
						adsplacesItem = new ClsAdsPlaces();

						// A null key becomes 0 because the id is not nullable, while the other
						// columns become null. Every value is parsed from its string form, so one
						// unconvertible value aborts the whole read.
						if (!Convert.IsDBNull(dr["adsplace_id"]))
						{
							adsplacesItem.adsplace_id = Convert.ToInt64(dr["adsplace_id"].ToString());
						}
						else
							adsplacesItem.adsplace_id = 0;
	                    // oldData gets the value exactly as loaded, so later comparisons start
	                    // from what the row held.
	                    adsplacesItem.oldData.adsplace_id = adsplacesItem.adsplace_id;
						if (!Convert.IsDBNull(dr["adsplace_ads_id"]))
						{
							adsplacesItem.adsplace_ads_id = Convert.ToInt64(dr["adsplace_ads_id"].ToString());
						}
						else
							adsplacesItem.adsplace_ads_id = null;
	                    adsplacesItem.oldData.adsplace_ads_id = adsplacesItem.adsplace_ads_id;
						if (!Convert.IsDBNull(dr["adsplace_pl_id"]))
						{
							adsplacesItem.adsplace_pl_id = Convert.ToInt64(dr["adsplace_pl_id"].ToString());
						}
						else
							adsplacesItem.adsplace_pl_id = null;
	                    adsplacesItem.oldData.adsplace_pl_id = adsplacesItem.adsplace_pl_id;
						if (!Convert.IsDBNull(dr["adsplace_ep_id"]))
						{
							adsplacesItem.adsplace_ep_id = Convert.ToInt64(dr["adsplace_ep_id"].ToString());
						}
						else
							adsplacesItem.adsplace_ep_id = null;
	                    adsplacesItem.oldData.adsplace_ep_id = adsplacesItem.adsplace_ep_id;
						if (!Convert.IsDBNull(dr["adsplace_market_id"]))
						{
							// This column alone is parsed as Int32, so a stored value above
							// 2147483647 throws OverflowException and the method returns false.
							adsplacesItem.adsplace_market_id = Convert.ToInt32(dr["adsplace_market_id"].ToString());
						}
						else
							adsplacesItem.adsplace_market_id = null;
	                    adsplacesItem.oldData.adsplace_market_id = adsplacesItem.adsplace_market_id;
						if (!Convert.IsDBNull(dr["adsplace_type_id"]))
						{
							adsplacesItem.adsplace_type_id = Convert.ToInt64(dr["adsplace_type_id"].ToString());
						}
						else
							adsplacesItem.adsplace_type_id = null;
	                    adsplacesItem.oldData.adsplace_type_id = adsplacesItem.adsplace_type_id;
						if (!Convert.IsDBNull(dr["adsplace_status"]))
						{
							adsplacesItem.adsplace_status = Convert.ToByte(dr["adsplace_status"].ToString());
						}
						else
							adsplacesItem.adsplace_status = null;
	                    adsplacesItem.oldData.adsplace_status = adsplacesItem.adsplace_status;
	                    adsplacesItem.ResetChangesFlags();
						AdsPlacesRecords.Add(adsplacesItem);
					}
					dr.Close();
					return true;
				}
				catch (Exception ex)
				{
					// debugMode shows the message in a Windows Forms message box,
					// debugExceptionsMode then rethrows to the caller, and with neither switch set
					// the error becomes a false return.
					if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
					else
						return false;
				}
			}

			/// <summary>
			/// Uses the same row mapping as GetRecords but with no WHERE clause, so the whole
			/// AdsPlaces table is loaded into memory; an empty table yields an empty list and true.
			/// </summary>
			public static bool GetAll(out ArrayList AdsPlacesRecords)
			{
				AdsPlacesRecords = new ArrayList();
				ClsAdsPlaces adsplacesItem;
				string strQuery = "SELECT * FROM [AdsPlaces]";

	            try
				{
					SqlDataReader dr;
					if (!sqlEngine.ReadData(strQuery, out dr))
						throw new Exception("Error in Get function");

					while (dr.Read())
					{
						adsplacesItem = new ClsAdsPlaces();

						if (!Convert.IsDBNull(dr["adsplace_id"]))
						{
							adsplacesItem.adsplace_id = Convert.ToInt64(dr["adsplace_id"].ToString());
						}
						else
							adsplacesItem.adsplace_id = 0;
	                    adsplacesItem.oldData.adsplace_id = adsplacesItem.adsplace_id;
						if (!Convert.IsDBNull(dr["adsplace_ads_id"]))
						{
							adsplacesItem.adsplace_ads_id = Convert.ToInt64(dr["adsplace_ads_id"].ToString());
						}
						else
							adsplacesItem.adsplace_ads_id = null;
	                    adsplacesItem.oldData.adsplace_ads_id = adsplacesItem.adsplace_ads_id;
						if (!Convert.IsDBNull(dr["adsplace_pl_id"]))
						{
							adsplacesItem.adsplace_pl_id = Convert.ToInt64(dr["adsplace_pl_id"].ToString());
						}
						else
							adsplacesItem.adsplace_pl_id = null;
	                    adsplacesItem.oldData.adsplace_pl_id = adsplacesItem.adsplace_pl_id;
						if (!Convert.IsDBNull(dr["adsplace_ep_id"]))
						{
							adsplacesItem.adsplace_ep_id = Convert.ToInt64(dr["adsplace_ep_id"].ToString());
						}
						else
							adsplacesItem.adsplace_ep_id = null;
	                    adsplacesItem.oldData.adsplace_ep_id = adsplacesItem.adsplace_ep_id;
						if (!Convert.IsDBNull(dr["adsplace_market_id"]))
						{
							adsplacesItem.adsplace_market_id = Convert.ToInt32(dr["adsplace_market_id"].ToString());
						}
						else
							adsplacesItem.adsplace_market_id = null;
	                    adsplacesItem.oldData.adsplace_market_id = adsplacesItem.adsplace_market_id;
						if (!Convert.IsDBNull(dr["adsplace_type_id"]))
						{
							adsplacesItem.adsplace_type_id = Convert.ToInt64(dr["adsplace_type_id"].ToString());
						}
						else
							adsplacesItem.adsplace_type_id = null;
	                    adsplacesItem.oldData.adsplace_type_id = adsplacesItem.adsplace_type_id;
						if (!Convert.IsDBNull(dr["adsplace_status"]))
						{
							adsplacesItem.adsplace_status = Convert.ToByte(dr["adsplace_status"].ToString());
						}
						else
							adsplacesItem.adsplace_status = null;
	                    adsplacesItem.oldData.adsplace_status = adsplacesItem.adsplace_status;
	                    adsplacesItem.ResetChangesFlags();
						AdsPlacesRecords.Add(adsplacesItem);
					}
					dr.Close();
					if (AdsPlacesRecords.Count == 0)
						adsplacesItem = null;
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
					else
						return false;
				}
			}
		}
	}

	[Serializable()]
	public partial class ClsAge_Groups
	{
		private string basicQueryString = "SELECT * FROM [Age_Groups]";

		/// <summary>
		/// Each backing field pairs with a public _changed flag, and Add reads these flags to
		/// decide which columns go into the INSERT.
		/// </summary>
		private long df_ag_Group_Id;
		/// <summary>
		/// Holds query strings that DependanciesExist passes one by one to sqlEngine.DataExists; a
		/// hit on any one of them counts as a dependency.
		/// </summary>
		public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();
		public bool ag_Group_Id_changed = false;

		private byte? df_ag_Start_Age;
		public bool ag_Start_Age_changed = false;

		private byte? df_ag_End_Age;
		public bool ag_End_Age_changed = false;

		private byte? df_ag_Status;
		public bool ag_Status_changed = false;

		/// <summary>
		/// Holds the last value assigned to each property. The setters compare against it, and the
		/// loaders and Add write it again afterwards, so it stays equal to the backing fields.
		/// </summary>
		private OldData oldData = new OldData();

		public ClsAge_Groups()
		{
		}

		/// <summary>
		/// Assigns through the ag_Group_Id setter, so the new object starts with
		/// ag_Group_Id_changed raised and Add will include the key column.
		/// </summary>
		public ClsAge_Groups(long ag_Group_Id)
		{
			this.ag_Group_Id = ag_Group_Id;

		}


		/// <summary>
		/// The return value says whether the checks ran; the out value says whether a dependency
		/// was found. The loop stops at the first check that finds data. If no check finds data,
		/// the out value is whatever the last DataExists call set. With an empty list the loop
		/// never runs, so the result is true and the out value keeps its starting value of true. If
		/// a DataExists call fails, the method returns false with the out value that call left.
		/// </summary>
		public bool DependanciesExist(out bool dependancyExists)
		{
			dependancyExists = true;
			try
			{
				foreach (string item in relationshipChecks)
				{
					if (!sqlEngine.DataExists(item, out dependancyExists)) return false;
					if (dependancyExists) return true;
					// else continue
				}
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else
					return false;
			}
		}

		public override string ToString()
		{
			return "Age_Groups";
		}

		public string BasicQueryString
		{
			set { basicQueryString = value; }
			get { return basicQueryString; }
		}
		public long ag_Group_Id
		{
			// Unlike the other setters, this one has no equality check: every assignment, even of
			// the same value, raises the flag and overwrites oldData.
			set 
			{
				df_ag_Group_Id = value;
				oldData.ag_Group_Id = value;
				ag_Group_Id_changed = true;
			}
			get
			{
				return df_ag_Group_Id;
			}
		}
		public byte? ag_Start_Age
		{
			set 
			{
				// An assignment equal to the value in oldData is ignored entirely, so neither the
				// field nor the flag changes. Example: with oldData.ag_Start_Age at 18, setting 18
				// leaves ag_Start_Age_changed false, and Add will leave that column out.
				if(value != oldData.ag_Start_Age)
				{
					df_ag_Start_Age = value;
					oldData.ag_Start_Age = value;
					ag_Start_Age_changed = true;
				}
			}
			get
			{
				return df_ag_Start_Age;
			}
		}
		public byte? ag_End_Age
		{
			set 
			{
				// Uses the same equality guard as ag_Start_Age.
				if(value != oldData.ag_End_Age)
				{
					df_ag_End_Age = value;
					oldData.ag_End_Age = value;
					ag_End_Age_changed = true;
				}
			}
			get
			{
				return df_ag_End_Age;
			}
		}
		public byte? ag_Status
		{
			set 
			{
				// Uses the same equality guard; a repeated value does not mark the status as
				// changed.
				if(value != oldData.ag_Status)
				{
					df_ag_Status = value;
					oldData.ag_Status = value;
					ag_Status_changed = true;
				}
			}
			get
			{
				return df_ag_Status;
			}
		}

		/// <summary>
		/// Clears only the flags and leaves the values and oldData as they are. Loaders call it
		/// after filling a record, and Add calls it after a successful insert.
		/// </summary>
		public void ResetChangesFlags()
		{
			ag_Group_Id_changed = false;
			ag_Start_Age_changed = false;
			ag_End_Age_changed = false;
			ag_Status_changed = false;

		}

		/// <summary>
		/// Consumes exactly one row from a reader the caller opened and does not close it. When no
		/// row is left, out is null and the return is still true. The return is false, with out
		/// null, only when reading or converting fails.
		/// </summary>
		public bool GetRecord(SqlDataReader dr, out ClsAge_Groups Age_Groups)
		{
			Age_Groups = new ClsAge_Groups();

			try
			{
				if (dr.Read())
				{
					// A null key maps to 0 and the nullable columns map to null.
					if (!Convert.IsDBNull(dr["ag_Group_Id"]))
					{
						Age_Groups.ag_Group_Id = Convert.ToInt64(dr["ag_Group_Id"].ToString());
					}
					else
						Age_Groups.ag_Group_Id = 0;
                    Age_Groups.oldData.ag_Group_Id = Age_Groups.ag_Group_Id;
					if (!Convert.IsDBNull(dr["ag_Start_Age"]))
					{
						// The value goes through ToString and Convert.ToByte, so a stored 300
						// throws OverflowException and lands in the catch below.
						Age_Groups.ag_Start_Age = Convert.ToByte(dr["ag_Start_Age"].ToString());
					}
					else
						Age_Groups.ag_Start_Age = null;
                    Age_Groups.oldData.ag_Start_Age = Age_Groups.ag_Start_Age;
					if (!Convert.IsDBNull(dr["ag_End_Age"]))
					{
						Age_Groups.ag_End_Age = Convert.ToByte(dr["ag_End_Age"].ToString());
					}
					else
						Age_Groups.ag_End_Age = null;
                    Age_Groups.oldData.ag_End_Age = Age_Groups.ag_End_Age;
					if (!Convert.IsDBNull(dr["ag_Status"]))
					{
						Age_Groups.ag_Status = Convert.ToByte(dr["ag_Status"].ToString());
					}
					else
						Age_Groups.ag_Status = null;
                    Age_Groups.oldData.ag_Status = Age_Groups.ag_Status;
                    // Clearing the flags last undoes the flags the setters raised while filling.
                    // The returned object therefore reports no changes, and calling Add on it
                    // inserts nothing.
                    Age_Groups.ResetChangesFlags();
				}
				else
					Age_Groups = null;
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else
				{
					Age_Groups = null;
					return false;
				}
			}
		}

		/// <summary>
		/// Opens its own SqlEngine on connectionString rather than using the shared sqlEngine. Only
		/// the first result row is read, so condition may end in an ORDER BY to choose which row
		/// comes first; GetNext and GetPrevious rely on this. No match gives out null and true.
		/// </summary>
		public bool GetRecord(string condition, out ClsAge_Groups Age_Groups)
		{
			string strQuery = "SELECT * FROM [Age_Groups]";

			strQuery += " WHERE " + condition;
			Age_Groups = new ClsAge_Groups();
			try
			{

				GenericDBEngine.SqlEngine engine = new GenericDBEngine.SqlEngine(connectionString);
				SqlDataReader dr;
				if (!engine.ReadData(strQuery, out dr))
					throw new Exception("Error in Get function");

				if (dr.Read())
				{
					if (!Convert.IsDBNull(dr["ag_Group_Id"]))
					{
						Age_Groups.ag_Group_Id = Convert.ToInt64(dr["ag_Group_Id"].ToString());
					}
					else
						Age_Groups.ag_Group_Id = 0;
                    Age_Groups.oldData.ag_Group_Id = Age_Groups.ag_Group_Id;
					if (!Convert.IsDBNull(dr["ag_Start_Age"]))
					{
						Age_Groups.ag_Start_Age = Convert.ToByte(dr["ag_Start_Age"].ToString());
					}
					else
						Age_Groups.ag_Start_Age = null;
                    Age_Groups.oldData.ag_Start_Age = Age_Groups.ag_Start_Age;
					if (!Convert.IsDBNull(dr["ag_End_Age"]))
					{
						Age_Groups.ag_End_Age = Convert.ToByte(dr["ag_End_Age"].ToString());
					}
					else
						Age_Groups.ag_End_Age = null;
                    Age_Groups.oldData.ag_End_Age = Age_Groups.ag_End_Age;
					if (!Convert.IsDBNull(dr["ag_Status"]))
					{
						Age_Groups.ag_Status = Convert.ToByte(dr["ag_Status"].ToString());
					}
					else
						Age_Groups.ag_Status = null;
                    Age_Groups.oldData.ag_Status = Age_Groups.ag_Status;
                    Age_Groups.ResetChangesFlags();
				}
				else
					Age_Groups = null;
				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else
				{
					Age_Groups = null;
					return false;
				}
			}
		}

		/// <summary>
		/// Reloads this object in place from the row whose ag_Group_Id equals df_ag_Group_Id.
		/// Unlike the other overloads, a missing row counts as a failure: the reader is closed and
		/// the "Record not found" exception is caught, so the method returns false and the fields
		/// stay as they were.
		/// </summary>
		public bool GetRecord()
		{
			string basicCondition = " WHERE ";
			basicCondition += "ag_Group_Id='" + df_ag_Group_Id.ToString() + "' AND ";
			// The key part is appended with a trailing " AND ", and the last five characters are
			// then cut off. Example: id 5 gives " WHERE ag_Group_Id='5' AND ", which is trimmed to
			// " WHERE ag_Group_Id='5'".
			basicCondition = basicCondition.Substring(0, basicCondition.Length - 5);
			string strQuery = "SELECT * FROM [Age_Groups]" + basicCondition;
			try
			{

				GenericDBEngine.SqlEngine engine = new GenericDBEngine.SqlEngine(connectionString);
				SqlDataReader dr;
				if (!engine.ReadData(strQuery, out dr))
					throw new Exception("Error in Get function");
				if (dr.Read())
				{
					// These assignments go through this object's own setters, so the equality
					// guard compares with its own oldData. Because field and oldData are kept
					// equal, any assignment the guard skips already holds the same value.
					if (!Convert.IsDBNull(dr["ag_Group_Id"]))
						ag_Group_Id = Convert.ToInt64(dr["ag_Group_Id"].ToString());
					else
						ag_Group_Id = 0;
                    oldData.ag_Group_Id = ag_Group_Id;
					if (!Convert.IsDBNull(dr["ag_Start_Age"]))
						ag_Start_Age = Convert.ToByte(dr["ag_Start_Age"].ToString());
					else
						ag_Start_Age = null;
                    oldData.ag_Start_Age = ag_Start_Age;
					if (!Convert.IsDBNull(dr["ag_End_Age"]))
						ag_End_Age = Convert.ToByte(dr["ag_End_Age"].ToString());
					else
						ag_End_Age = null;
                    oldData.ag_End_Age = ag_End_Age;
					if (!Convert.IsDBNull(dr["ag_Status"]))
						ag_Status = Convert.ToByte(dr["ag_Status"].ToString());
					else
						ag_Status = null;
                    oldData.ag_Status = ag_Status;
                    ResetChangesFlags();
				}
				else
				{
					dr.Close();
					throw new Exception("Record not found");
				}
				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else
					return false;
			}
		}

		/// <summary>
		/// Looks up the row by this object's key but fills a separate new object, leaving this one
		/// untouched. The new object is built with the key before loading. When no row matches, it
		/// is replaced by null and the method still returns true.
		/// </summary>
		public bool GetRecord(out ClsAge_Groups Age_Groups)
		{
			string basicCondition = " WHERE ";
			basicCondition += "ag_Group_Id='" + df_ag_Group_Id.ToString() + "' AND ";
			basicCondition = basicCondition.Substring(0, basicCondition.Length - 5);
			Age_Groups = new ClsAge_Groups(df_ag_Group_Id);
			string strQuery = "SELECT * FROM [Age_Groups]" + basicCondition;
			try
			{

				GenericDBEngine.SqlEngine engine = new GenericDBEngine.SqlEngine(connectionString);
				SqlDataReader dr;
				if (!engine.ReadData(strQuery, out dr))
					throw new Exception("Error in Get function");

				if (dr.Read())
				{
					if (!Convert.IsDBNull(dr["ag_Group_Id"]))
						Age_Groups.ag_Group_Id = Convert.ToInt64(dr["ag_Group_Id"].ToString());
					else
						Age_Groups.ag_Group_Id = 0;
                    Age_Groups.oldData.ag_Group_Id = Age_Groups.ag_Group_Id;
					if (!Convert.IsDBNull(dr["ag_Start_Age"]))
						Age_Groups.ag_Start_Age = Convert.ToByte(dr["ag_Start_Age"].ToString());
					else
						Age_Groups.ag_Start_Age = null;
                    Age_Groups.oldData.ag_Start_Age = Age_Groups.ag_Start_Age;
					if (!Convert.IsDBNull(dr["ag_End_Age"]))
						Age_Groups.ag_End_Age = Convert.ToByte(dr["ag_End_Age"].ToString());
					else
						Age_Groups.ag_End_Age = null;
                    Age_Groups.oldData.ag_End_Age = Age_Groups.ag_End_Age;
					if (!Convert.IsDBNull(dr["ag_Status"]))
						Age_Groups.ag_Status = Convert.ToByte(dr["ag_Status"].ToString());
					else
						Age_Groups.ag_Status = null;
                    Age_Groups.oldData.ag_Status = Age_Groups.ag_Status;
                    Age_Groups.ResetChangesFlags();
				}
				else
					Age_Groups = null;
				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else
				{
					Age_Groups = null;
					return false;
				}
			}
		}

		/// <summary>
		/// Uses the shared sqlEngine, unlike the single-record overloads. condition is placed
		/// verbatim after WHERE. On failure the method returns false, and the list keeps any rows
		/// read before the error.
		/// </summary>
		public bool GetRecords(string condition, out System.Collections.ArrayList Age_GroupsRecords)
		{
			Age_GroupsRecords = new ArrayList();
			ClsAge_Groups Age_GroupsItem;
			string strQuery = "SELECT * FROM [Age_Groups]";

			strQuery += " WHERE " + condition;

			try
			{
				SqlDataReader dr;
				if (!sqlEngine.ReadData(strQuery, out dr))
					throw new Exception("Error in Get function");

				while (dr.Read())
				{
					Age_GroupsItem = new ClsAge_Groups();

					if (!Convert.IsDBNull(dr["ag_Group_Id"]))
					{
						Age_GroupsItem.ag_Group_Id = Convert.ToInt64(dr["ag_Group_Id"].ToString());
					}
					else
						Age_GroupsItem.ag_Group_Id = 0;
                    Age_GroupsItem.oldData.ag_Group_Id = Age_GroupsItem.ag_Group_Id;
					if (!Convert.IsDBNull(dr["ag_Start_Age"]))
					{
						Age_GroupsItem.ag_Start_Age = Convert.ToByte(dr["ag_Start_Age"].ToString());
					}
					else
						Age_GroupsItem.ag_Start_Age = null;
                    Age_GroupsItem.oldData.ag_Start_Age = Age_GroupsItem.ag_Start_Age;
					if (!Convert.IsDBNull(dr["ag_End_Age"]))
					{
						Age_GroupsItem.ag_End_Age = Convert.ToByte(dr["ag_End_Age"].ToString());
					}
					else
						Age_GroupsItem.ag_End_Age = null;
                    Age_GroupsItem.oldData.ag_End_Age = Age_GroupsItem.ag_End_Age;
					if (!Convert.IsDBNull(dr["ag_Status"]))
					{
						Age_GroupsItem.ag_Status = Convert.ToByte(dr["ag_Status"].ToString());
					}
					else
						Age_GroupsItem.ag_Status = null;
                    Age_GroupsItem.oldData.ag_Status = Age_GroupsItem.ag_Status;
                    Age_GroupsItem.ResetChangesFlags();
					Age_GroupsRecords.Add(Age_GroupsItem);
				}
				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else
					return false;
			}
		}

		/// <summary>
		/// Loads the whole table in whatever order the server returns. An empty table gives an
		/// empty list and true.
		/// </summary>
		public bool GetAll(out System.Collections.ArrayList Age_GroupsRecords)
		{
			Age_GroupsRecords = new ArrayList();
			ClsAge_Groups Age_GroupsItem;
			string strQuery = "SELECT * FROM [Age_Groups]";

			try
			{
				SqlDataReader dr;
				if (!sqlEngine.ReadData(strQuery, out dr))
					throw new Exception("Error in Get function");

				while (dr.Read())
				{
					Age_GroupsItem = new ClsAge_Groups();

					if (!Convert.IsDBNull(dr["ag_Group_Id"]))
					{
						Age_GroupsItem.ag_Group_Id = Convert.ToInt64(dr["ag_Group_Id"].ToString());
					}
					else
						Age_GroupsItem.ag_Group_Id = 0;
                    Age_GroupsItem.oldData.ag_Group_Id = Age_GroupsItem.ag_Group_Id;
					if (!Convert.IsDBNull(dr["ag_Start_Age"]))
					{
						Age_GroupsItem.ag_Start_Age = Convert.ToByte(dr["ag_Start_Age"].ToString());
					}
					else
						Age_GroupsItem.ag_Start_Age = null;
                    Age_GroupsItem.oldData.ag_Start_Age = Age_GroupsItem.ag_Start_Age;
					if (!Convert.IsDBNull(dr["ag_End_Age"]))
					{
						Age_GroupsItem.ag_End_Age = Convert.ToByte(dr["ag_End_Age"].ToString());
					}
					else
						Age_GroupsItem.ag_End_Age = null;
                    Age_GroupsItem.oldData.ag_End_Age = Age_GroupsItem.ag_End_Age;
					if (!Convert.IsDBNull(dr["ag_Status"]))
					{
						Age_GroupsItem.ag_Status = Convert.ToByte(dr["ag_Status"].ToString());
					}
					else
						Age_GroupsItem.ag_Status = null;
                    Age_GroupsItem.oldData.ag_Status = Age_GroupsItem.ag_Status;
                    Age_GroupsItem.ResetChangesFlags();
					Age_GroupsRecords.Add(Age_GroupsItem);
				}
				dr.Close();
				if (Age_GroupsRecords.Count == 0)
					Age_GroupsItem = null;
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else
					return false;
			}
		}


		public bool GetNext(string colName, string cmpValue, out ClsAge_Groups nextRecord)
		{
			// GetRecord uses only the first row, so this returns the row with the smallest colName
			// value above cmpValue. In cmpValue, single quotes are doubled and null is treated as
			// empty; colName is used as given. Example: ("ag_Start_Age", "18") gives WHERE
			// ag_Start_Age>'18' ORDER BY ag_Start_Age.
			return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
		}

		public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsAge_Groups nextRecord)
		{
			// sqlCondition is joined with AND and used as given. Because AND binds tighter than
			// OR, wrap a condition containing OR in parentheses, or its OR will escape the
			// comparison.
			return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
		}


		public bool GetPrevious(string colName, string cmpValue, out ClsAge_Groups prevRecord)
		{
			// Works like GetNext but with less-than and DESC, so the first row is the largest
			// value below cmpValue. Example: O'Neil is quoted as 'O''Neil'.
			return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
		}

		public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsAge_Groups prevRecord)
		{
			return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
		}

		/// <summary>
		/// Has no try/catch. A false from ReadData returns false, while a failing GetRecord becomes
		/// an exception thrown to the caller. An empty table gives a null record and true, because
		/// GetRecord treats a missing row as success.
		/// </summary>
		public bool GetFirst(string colName, out ClsAge_Groups firstRecord)
		{
			firstRecord = null;
			SqlDataReader dr;
			if (!sqlEngine.ReadData("SELECT * FROM [Age_Groups] ORDER BY " + colName, out dr))
				return false;
			else
			{
				if (!GetRecord(dr, out firstRecord))
					throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}
		}
		public bool GetFirst(string colName, string sqlCondition, out ClsAge_Groups firstRecord)
		{
			firstRecord = null;
			SqlDataReader dr;
			// sqlCondition is placed between WHERE and ORDER BY as given.
			if (!sqlEngine.ReadData("SELECT * FROM [Age_Groups] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
				return false;
			else
			{
				if (!GetRecord(dr, out firstRecord))
					throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}
		}

		/// <summary>
		/// Works like GetFirst with DESC order, so the row with the largest colName value is read.
		/// </summary>
		public bool GetLast(string colName, out ClsAge_Groups lastRecord)
		{
			lastRecord = null;
			SqlDataReader dr;
			if (!sqlEngine.ReadData("SELECT * FROM [Age_Groups] ORDER BY " + colName + " DESC", out dr))
				return false;
			else
			{
				if (!GetRecord(dr, out lastRecord))
					throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}

		}
		public bool GetLast(string colName, string sqlCondition, out ClsAge_Groups lastRecord)
		{
			lastRecord = null;
			SqlDataReader dr;
			if (!sqlEngine.ReadData("SELECT * FROM [Age_Groups] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
				return false;
			else
			{
				if (!GetRecord(dr, out lastRecord))
					throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}

		}
		/// <summary>
		/// Inserts one row containing only the flagged columns; columns left out take whatever the
		/// table supplies for omitted columns. Every value, numbers included, is written as an
		/// N'...' literal, and a null value as the keyword null. Example: with only ag_Group_Id 3
		/// and ag_Start_Age 18 flagged, the statement is INSERT INTO [Age_Groups]
		/// (ag_Group_Id,ag_Start_Age) VALUES (N'3',N'18').
		/// </summary>
		public bool Add()
		{
			string strQuery;
			string strValues = "";
			string strColNames = "";
			System.Collections.ArrayList sqlParams = new System.Collections.ArrayList();

			try
			{
				if (ag_Group_Id_changed)
				{
					strColNames += "ag_Group_Id,";
					strValues += "N'" + ag_Group_Id.ToString() + "',";
				}
				if (ag_Start_Age_changed)
				{
					strColNames += "ag_Start_Age,";
					strValues += (ag_Start_Age == null) ? "null," : "N'" + ag_Start_Age.ToString() + "',";
				}
				if (ag_End_Age_changed)
				{
					strColNames += "ag_End_Age,";
					strValues += (ag_End_Age == null) ? "null," : "N'" + ag_End_Age.ToString() + "',";
				}
				if (ag_Status_changed)
				{
					strColNames += "ag_Status,";
					strValues += (ag_Status == null) ? "null," : "N'" + ag_Status.ToString() + "',";
				}

				// With no flags raised there is nothing to insert. This counts as success without
				// touching the database, which is what Add does on a freshly loaded record.
				if (strColNames == "")
					return true;

				// Both lists end with the comma added after the last column, and dropping one
				// character removes it.
				strColNames = strColNames.Substring(0, strColNames.Length - 1);
				strValues = strValues.Substring(0, strValues.Length - 1);
				strQuery = "INSERT INTO [Age_Groups] (" + strColNames + ") VALUES (" + strValues + ")";
				// The parameter overload of NonQueryCommand is used only when sqlParams has
				// entries.
				if (sqlParams.Count == 0)
				{
					if (!sqlEngine.NonQueryCommand(strQuery))
						throw new Exception("Error in Add function, can not execute sql statement");
				}
				else if (!sqlEngine.NonQueryCommand(strQuery, sqlParams))
					throw new Exception("Error in Add function, can not execute sql statement");
				// The baseline and flags are updated only after the insert succeeds, so a failed
				// Add leaves the flags raised and the same columns are sent on a retry.
				oldData.ag_Group_Id = ag_Group_Id;
				oldData.ag_Start_Age = ag_Start_Age;
				oldData.ag_End_Age = ag_End_Age;
				oldData.ag_Status = ag_Status;
                ResetChangesFlags();

				// Replication runs after the local insert, only when both replicationActive checks
				// hold, and sends the same statement. An exception from Replicate is caught below,
				// so Add can return false after the row is already inserted and its flags cleared.
				if (ClsFenmevik.replicationActive)
					if (replicationActive)
						if (sqlParams.Count == 0)
							ClsFenmevik.Replicate(strQuery);
						else
							ClsFenmevik.Replicate(strQuery, sqlParams);
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else
					return false;
			}
		}
	}
}
