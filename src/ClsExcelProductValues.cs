using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;

public static partial class ClsFenmevik
{
	[Serializable]
	public partial class ClsExcelProductValues
	{
		// Default constructor
		public ClsExcelProductValues() { }


		// Parameterized constructor
		public ClsExcelProductValues(long epv_ep_id, long epv_pav_pl_id, long epv_pav_luv_id, long epv_pav_title_id, string epv_pav_value)
		{
			   // Assigning through the properties marks every id column as changed. The value
			   // column is marked only if it differs from the snapshot its setter compares
			   // against.
			   this.epv_ep_id = epv_ep_id;
			   this.epv_pav_pl_id = epv_pav_pl_id;
			   this.epv_pav_luv_id = epv_pav_luv_id;
			   this.epv_pav_title_id = epv_pav_title_id;
			   this.epv_pav_value = epv_pav_value;
		}


		//[O] Declarations.
		// Property variables.
			private long df_epv_ep_id;
			private long df_epv_pav_pl_id;
			private long df_epv_pav_luv_id;
			private long df_epv_pav_title_id;
			private string df_epv_pav_value;
			private int? df_status;
			private string df_epv_pav_value_en;

		// Old data - Snapshot of the column values at the time of recordset fetch.
			private OldData oldData = new OldData();

		
		//[O] Used in the Get function(s) for customized queries.
		public override string ToString()
		{
			// Returns the table name, not the row contents.
			return "excelProductValues";
		}

			// To increase optimization, developers may customize the query further by joining some basic tables to the appropriate fields.
			private string basicQueryString = "SELECT * FROM [excelProductValues]";
			public string BasicQueryString
			{
				get { return basicQueryString; }
				set { basicQueryString = value; }
			}
			

		//[O] Relationship checks added to the collection to determine dependancies of the record before deleting it.
		public ArrayList relationshipChecks = new ArrayList();
		/// <summary>
		/// The return value says whether the checks could run; the out value says whether dependent
		/// rows were found. Each entry of relationshipChecks must be a string condition, or the
		/// cast throws and the method returns false.
		/// </summary>
		public bool DependanciesExist(out bool dependancyExists)
		{
			// Starts true, so any failure leaves the record reported as having dependencies. An
			// empty relationshipChecks list also returns true with this still true.
			dependancyExists = true;

			try
			{
				// Check each condition for referential integrity
				foreach (string condition in relationshipChecks)
				{
					if (!ClsFenmevik.sqlEngine.DataExists(condition, out dependancyExists))
						return false;

					// The first condition that finds data ends the scan, and later conditions are
					// not run.
					if (dependancyExists)
						return true;
				}

				// dependancyExists is false here only if at least one condition ran and none found
				// data.
				return true;
			}
			catch (Exception ex)
			{
				// Show an error message
				if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
				// With debugExceptionsMode on, the caller receives the exception instead of false.
				if (ClsFenmevik.debugExceptionsMode) throw ex;

				// Error - Return false
				return false;
			}

		}


		//[O] Column properties.
			public long epv_ep_id
			{
				get { return df_epv_ep_id; }
				// Writes the snapshot together with the value and raises the flag even when the
				// value is unchanged. The snapshot therefore tracks the last assignment, not the
				// fetched row.
				set
				{
					df_epv_ep_id = value;
					oldData.epv_ep_id = value;
					epv_ep_id_changed = true;
				}
			}
			public long epv_pav_pl_id
			{
				get { return df_epv_pav_pl_id; }
				set
				{
					df_epv_pav_pl_id = value;
					oldData.epv_pav_pl_id = value;
					epv_pav_pl_id_changed = true;
				}
			}
			public long epv_pav_luv_id
			{
				get { return df_epv_pav_luv_id; }
				set
				{
					df_epv_pav_luv_id = value;
					oldData.epv_pav_luv_id = value;
					epv_pav_luv_id_changed = true;
				}
			}
			public long epv_pav_title_id
			{
				get { return df_epv_pav_title_id; }
				set
				{
					df_epv_pav_title_id = value;
					oldData.epv_pav_title_id = value;
					epv_pav_title_id_changed = true;
				}
			}
			/// <summary>
			/// Compared with the last assigned value, not the fetched one. Changing a value and
			/// then setting it back keeps the flag raised until ResetChangesFlags runs.
			/// </summary>
			public string epv_pav_value
			{
				get { return df_epv_pav_value; }
				set
				{
					// Set the new value of the property only if it's different from the old one
					if (oldData.epv_pav_value != value)
					{
						df_epv_pav_value = value;
						oldData.epv_pav_value = value;
						epv_pav_value_changed = true;
					}
				}
			}
			public int? status
			{
				get { return df_status; }
				set
				{
					// Set the new value of the property only if it's different from the old one
					if (oldData.status != value)
					{
						df_status = value;
						oldData.status = value;
						status_changed = true;
					}
				}
			}
			public string epv_pav_value_en
			{
				get { return df_epv_pav_value_en; }
				set
				{
					// Set the new value of the property only if it's different from the old one
					if (oldData.epv_pav_value_en != value)
					{
						df_epv_pav_value_en = value;
						oldData.epv_pav_value_en = value;
						epv_pav_value_en_changed = true;
					}
				}
			}

			

		//[O] Column update state properties.
			// Fields that state whether a column has been modified after the getting
			public bool epv_ep_id_changed = false;
			public bool epv_pav_pl_id_changed = false;
			public bool epv_pav_luv_id_changed = false;
			public bool epv_pav_title_id_changed = false;
			public bool epv_pav_value_changed = false;
			public bool status_changed = false;
			public bool epv_pav_value_en_changed = false;


		//[O] Resets the column update state properties.
		public void ResetChangesFlags()
		{
			// Reset changes status
			this.epv_ep_id_changed = false;
			this.epv_pav_pl_id_changed = false;
			this.epv_pav_luv_id_changed = false;
			this.epv_pav_title_id_changed = false;
			this.epv_pav_value_changed = false;
			this.status_changed = false;
			this.epv_pav_value_en_changed = false;

		}

		//[O] Retrieves variables from a SqlDataReader object (from a previously executed query) assigned to this object.
		public bool GetRecord(SqlDataReader dr, out ClsExcelProductValues excelProductValues)
		{
			// A new instance is filled and returned through the out parameter, and this instance
			// is left untouched.
			excelProductValues = new ClsExcelProductValues();

			try
			{
				// Reads at most one row and leaves the reader open for the caller.
				if (dr.Read())
				{
					// Assign the value of the epv_ep_id
					if (!Convert.IsDBNull(dr["epv_ep_id"]))
					{
						// The setters raise change flags while loading, and ResetChangesFlags
						// below clears them so a freshly read record counts as unchanged. NULL ids
						// load as 0.
						excelProductValues.epv_ep_id = Convert.ToInt64(dr["epv_ep_id"].ToString());
					}
					else
						excelProductValues.epv_ep_id = 0;

					// Assign the value of the epv_pav_pl_id
					if (!Convert.IsDBNull(dr["epv_pav_pl_id"]))
					{
						excelProductValues.epv_pav_pl_id = Convert.ToInt64(dr["epv_pav_pl_id"].ToString());
					}
					else
						excelProductValues.epv_pav_pl_id= 0;

					// Assign the value of the epv_pav_luv_id
					if (!Convert.IsDBNull(dr["epv_pav_luv_id"]))
					{
						excelProductValues.epv_pav_luv_id= Convert.ToInt64(dr["epv_pav_luv_id"].ToString());
					}
					else
						excelProductValues.epv_pav_luv_id= 0;

					// Assign the value of the epv_pav_title_id
					if (!Convert.IsDBNull(dr["epv_pav_title_id"]))
					{
						excelProductValues.epv_pav_title_id= Convert.ToInt64(dr["epv_pav_title_id"].ToString());
					}
					else
						excelProductValues.epv_pav_title_id= 0;

					// Assign the value of the epv_pav_value
					if (!Convert.IsDBNull(dr["epv_pav_value"]))
					{
						excelProductValues.epv_pav_value= Convert.ToString(dr["epv_pav_value"].ToString());
					}
					else
						excelProductValues.epv_pav_value= null;

					// Assign the value of the status
					if (!Convert.IsDBNull(dr["status"]))
					{
						excelProductValues.status = Convert.ToInt32(dr["status"].ToString());
					}
					else
						excelProductValues.status = null;

					// Assign the value of the epv_pav_value_en
					if (!Convert.IsDBNull(dr["epv_pav_value_en"]))
					{
						excelProductValues.epv_pav_value_en= Convert.ToString(dr["epv_pav_value_en"].ToString());
					}
					else
						excelProductValues.epv_pav_value_en= null;						

					// Store the column values as old data to allow changing values only when required
					excelProductValues.oldData.epv_ep_id = excelProductValues.epv_ep_id;
					excelProductValues.oldData.epv_pav_pl_id = excelProductValues.epv_pav_pl_id;
					excelProductValues.oldData.epv_pav_luv_id = excelProductValues.epv_pav_luv_id;
					excelProductValues.oldData.epv_pav_title_id = excelProductValues.epv_pav_title_id;
					excelProductValues.oldData.epv_pav_value = excelProductValues.epv_pav_value;
					excelProductValues.oldData.status = excelProductValues.status;
					excelProductValues.oldData.epv_pav_value_en= excelProductValues.epv_pav_value_en;

					// Reset the changes flags
					excelProductValues.ResetChangesFlags();
				}
				else
				    excelProductValues = null;

				// True with a null record means no row was read, so callers must check the record
				// as well as the result.
				return true;
			}
			catch (Exception ex)
			{
				// Show an error message
				if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
				if (ClsFenmevik.debugExceptionsMode) throw ex;

				// Error - Return false
				excelProductValues = null;
				// A failure also yields a null record, so only the return value separates an error
				// from an empty read.
				return false;
			}
		}
	}
}
