/*
 * Loads rows of the branch_disable_enable and BrandsImage tables into in-memory record objects
 * through GenericDBEngine.SqlEngine readers, and tracks which BrandsImage fields have been
 * assigned since the object was loaded. Every loader builds a SELECT string and reads rows,
 * mapping database nulls to fixed defaults. It copies each value into oldData and then calls
 * ResetChangesFlags, so a freshly loaded object reports no changes. Single-record loaders open
 * their own SqlEngine from connectionString, while the list loaders and the first/last helpers use
 * the shared sqlEngine. Errors are caught and turned into a false result: debugMode shows a
 * message box and debugExceptionsMode rethrows. GetNext, GetPrevious, GetFirst and GetLast each
 * reduce to an ordered query of which only the first row is read.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Data.SqlClient;
using GenericDBEngine;


public static partial class ClsFenmevik
{

/*========================================== Table branch_disable_enable =====================================*/
	public partial class ClsBranch_disable_enable
	{

		#region DataNames

		/// <summary>
		/// Static loaders for branch_disable_enable; they take a caller-written SQL condition and
		/// return ClsBranch_disable_enable objects whose change flags are cleared.
		/// </summary>
		public static class Functions
		{
			// get a record
			public static bool GetRecord(string condition,out ClsBranch_disable_enable branch_disable_enable)
				{
					// declaration
					branch_disable_enable = new ClsBranch_disable_enable();

					// construct query string
					string queryString = "SELECT * FROM [branch_disable_enable]";
					// The condition is appended as raw SQL after WHERE, so it must be a complete,
					// non-empty predicate; for example "brendis_br_id=7" yields SELECT * FROM
					// [branch_disable_enable] WHERE brendis_br_id=7.
					queryString += " WHERE " + condition;

					GenericDBEngine.SqlEngine se;
					SqlDataReader dr;
					try
					{
						// Creates its own SqlEngine from connectionString instead of the shared
						// sqlEngine that GetRecords and GetAll use.
						se = new GenericDBEngine.SqlEngine(connectionString);
						// A false result from ReadData is turned into an exception, so it takes
						// the same catch path as any other failure and ends in false with a null
						// record.
						if(!se.ReadData(queryString,out dr)) 
							throw new Exception("Error in Get function");;
						// Only the first row is used; any further rows the condition matches are
						// ignored, so the condition should identify one record.
						if(dr.Read())
						{
							// Each column is read as text and then converted; a database null
							// becomes 0 here, so a null id cannot be told apart from id 0 after
							// loading.
							if(!Convert.IsDBNull(dr["brendis_br_id"]))
							{
								branch_disable_enable.brendis_br_id = Convert.ToInt64(dr["brendis_br_id"].ToString());
							}
							else
								branch_disable_enable.brendis_br_id = 0; 
							// Copying each value into oldData right after setting it gives the
							// baseline that later change detection compares against.
							branch_disable_enable.oldData.brendis_br_id = branch_disable_enable.brendis_br_id;
							if(!Convert.IsDBNull(dr["brendis_Is_disabled"]))
							{
								branch_disable_enable.brendis_Is_disabled = Convert.ToByte(dr["brendis_Is_disabled"].ToString());
							}
							else
								branch_disable_enable.brendis_Is_disabled = 0; 
							branch_disable_enable.oldData.brendis_Is_disabled = branch_disable_enable.brendis_Is_disabled;
							// A null sent date becomes default(DateTime), that is
							// DateTime.MinValue, not null, while the acknowledgement date and
							// status below become null.
							if(!Convert.IsDBNull(dr["brendis_status_sent_date"])) 
							{
								branch_disable_enable.brendis_status_sent_date = Convert.ToDateTime(dr["brendis_status_sent_date"].ToString());
							}
							else
								branch_disable_enable.brendis_status_sent_date = new DateTime(); ;
							branch_disable_enable.oldData.brendis_status_sent_date = branch_disable_enable.brendis_status_sent_date;
							// A null acknowledgement status becomes 0, the same as a stored 0.
							if(!Convert.IsDBNull(dr["brendis_acknowledgement_status"]))
							{
								branch_disable_enable.brendis_acknowledgement_status = Convert.ToByte(dr["brendis_acknowledgement_status"].ToString());
							}
							else
								branch_disable_enable.brendis_acknowledgement_status = 0; 
							branch_disable_enable.oldData.brendis_acknowledgement_status = branch_disable_enable.brendis_acknowledgement_status;
							if(!Convert.IsDBNull(dr["brendis_acknowledgement_date"])) 
							{
								branch_disable_enable.brendis_acknowledgement_date = Convert.ToDateTime(dr["brendis_acknowledgement_date"].ToString()); 
							}
							else
								branch_disable_enable.brendis_acknowledgement_date = null;
							branch_disable_enable.oldData.brendis_acknowledgement_date = branch_disable_enable.brendis_acknowledgement_date;
							if(!Convert.IsDBNull(dr["brendis_status"])) 
							{
								branch_disable_enable.brendis_status = Convert.ToByte(dr["brendis_status"].ToString()); 
							}
							else
								branch_disable_enable.brendis_status = null;
							branch_disable_enable.oldData.brendis_status = branch_disable_enable.brendis_status;
							// Clearing the flags last undoes any changed marks the assignments
							// above set, so the returned object starts out unchanged.
							branch_disable_enable.ResetChangesFlags();
						}				
						else
							branch_disable_enable = null;
						dr.Close();
						// A missing row is reported as success with a null record; only a
						// swallowed exception gives false, so callers must check both the result
						// and the object.
						return true;
					}
					catch (Exception error)
					{
						// With debugMode the message is shown to the user; with
						// debugExceptionsMode the exception propagates to the caller and nothing
						// below runs; with neither set it is swallowed.
						if (debugMode)
							System.Windows.Forms.MessageBox.Show(error.Message);
						//===================== throw Exception to catch in winMain ===========								
						if (debugExceptionsMode)
							throw error;
					}
					// On a swallowed failure the out parameter is reset to null, so a partly
					// filled object is not returned.
					branch_disable_enable = null;
					return false;
				}
			/// <summary>
			/// Returns every matching row as a list of new objects; an empty list with true means
			/// the query ran but matched nothing.
			/// </summary>
			public static bool GetRecords(string condition,out System.Collections.ArrayList branch_disable_enableRecords)
				{
					// declaration
					branch_disable_enableRecords = new System.Collections.ArrayList();
					ClsBranch_disable_enable branch_disable_enable;

					// construct query string
					string queryString = "SELECT * FROM [branch_disable_enable]";
					queryString += " WHERE " + condition;
					
					SqlDataReader dr;
					try
					{
						// Unlike GetRecord, this goes through the shared sqlEngine rather than a
						// new engine.
						if(!sqlEngine.ReadData(queryString,out dr)) throw new Exception("Error in Get function");
						while(dr.Read())
						{
							// A new object per row keeps the list entries independent of each
							// other.
							branch_disable_enable = new ClsBranch_disable_enable();
							if(!Convert.IsDBNull(dr["brendis_br_id"]))
							{
								branch_disable_enable.brendis_br_id = Convert.ToInt64(dr["brendis_br_id"].ToString());
							}
							else
								branch_disable_enable.brendis_br_id = 0; 
							branch_disable_enable.oldData.brendis_br_id = branch_disable_enable.brendis_br_id;
							if(!Convert.IsDBNull(dr["brendis_Is_disabled"]))
							{
								branch_disable_enable.brendis_Is_disabled = Convert.ToByte(dr["brendis_Is_disabled"].ToString());
							}
							else
								branch_disable_enable.brendis_Is_disabled = 0; 
							branch_disable_enable.oldData.brendis_Is_disabled = branch_disable_enable.brendis_Is_disabled;
							if(!Convert.IsDBNull(dr["brendis_status_sent_date"])) 
							{
								branch_disable_enable.brendis_status_sent_date = Convert.ToDateTime(dr["brendis_status_sent_date"].ToString());
							}
							else
								branch_disable_enable.brendis_status_sent_date = new DateTime(); ;
							branch_disable_enable.oldData.brendis_status_sent_date = branch_disable_enable.brendis_status_sent_date;
							if(!Convert.IsDBNull(dr["brendis_acknowledgement_status"]))
							{
								branch_disable_enable.brendis_acknowledgement_status = Convert.ToByte(dr["brendis_acknowledgement_status"].ToString());
							}
							else
								branch_disable_enable.brendis_acknowledgement_status = 0; 
							branch_disable_enable.oldData.brendis_acknowledgement_status = branch_disable_enable.brendis_acknowledgement_status;
							if(!Convert.IsDBNull(dr["brendis_acknowledgement_date"])) 
							{
								branch_disable_enable.brendis_acknowledgement_date = Convert.ToDateTime(dr["brendis_acknowledgement_date"].ToString()); 
							}
							else
								branch_disable_enable.brendis_acknowledgement_date = null;
							branch_disable_enable.oldData.brendis_acknowledgement_date = branch_disable_enable.brendis_acknowledgement_date;
							if(!Convert.IsDBNull(dr["brendis_status"])) 
							{
								branch_disable_enable.brendis_status = Convert.ToByte(dr["brendis_status"].ToString()); 
							}
							else
								branch_disable_enable.brendis_status = null;
							branch_disable_enable.oldData.brendis_status = branch_disable_enable.brendis_status;
							branch_disable_enable.ResetChangesFlags();
							// ResetChangesFlags runs before the object is added, so every list
							// entry starts with its change flags cleared.
							branch_disable_enableRecords.Add(branch_disable_enable);
						}				
						dr.Close();
						return true;
					}
					catch (Exception error)
					{
						if (debugMode)
							System.Windows.Forms.MessageBox.Show(error.Message);
						//===================== throw Exception to catch in winMain ===========								
						if (debugExceptionsMode)
							throw error;
					}
					// On failure the out list holds whatever rows were added before the error,
					// possibly none, and the result is false.
					return false;
				}
			/// <summary>
			/// Same row mapping as GetRecords but with no WHERE clause, so it loads the whole table
			/// into the list.
			/// </summary>
			public static bool GetAll(out System.Collections.ArrayList branch_disable_enableRecords)
			{
				// declaration
				branch_disable_enableRecords = new System.Collections.ArrayList();
				ClsBranch_disable_enable branch_disable_enable;

				// construct query string
				string queryString = "SELECT * FROM [branch_disable_enable]";
								
				SqlDataReader dr;
				try
				{
					if(!sqlEngine.ReadData(queryString,out dr)) throw new Exception("Error in Get function");; 
					while(dr.Read())
					{
						branch_disable_enable = new ClsBranch_disable_enable();
						if(!Convert.IsDBNull(dr["brendis_br_id"]))
						{
							branch_disable_enable.brendis_br_id = Convert.ToInt64(dr["brendis_br_id"].ToString());
						}
						else
							branch_disable_enable.brendis_br_id = 0; 
						branch_disable_enable.oldData.brendis_br_id = branch_disable_enable.brendis_br_id;
						if(!Convert.IsDBNull(dr["brendis_Is_disabled"]))
						{
							branch_disable_enable.brendis_Is_disabled = Convert.ToByte(dr["brendis_Is_disabled"].ToString());
						}
						else
							branch_disable_enable.brendis_Is_disabled = 0; 
						branch_disable_enable.oldData.brendis_Is_disabled = branch_disable_enable.brendis_Is_disabled;
						if(!Convert.IsDBNull(dr["brendis_status_sent_date"])) 
						{
							branch_disable_enable.brendis_status_sent_date = Convert.ToDateTime(dr["brendis_status_sent_date"].ToString());
						}
						else
							branch_disable_enable.brendis_status_sent_date = new DateTime(); ;
						branch_disable_enable.oldData.brendis_status_sent_date = branch_disable_enable.brendis_status_sent_date;
						if(!Convert.IsDBNull(dr["brendis_acknowledgement_status"]))
						{
							branch_disable_enable.brendis_acknowledgement_status = Convert.ToByte(dr["brendis_acknowledgement_status"].ToString());
						}
						else
							branch_disable_enable.brendis_acknowledgement_status = 0; 
						branch_disable_enable.oldData.brendis_acknowledgement_status = branch_disable_enable.brendis_acknowledgement_status;
						if(!Convert.IsDBNull(dr["brendis_acknowledgement_date"])) 
						{
							branch_disable_enable.brendis_acknowledgement_date = Convert.ToDateTime(dr["brendis_acknowledgement_date"].ToString()); 
						}
						else
							branch_disable_enable.brendis_acknowledgement_date = null;
						branch_disable_enable.oldData.brendis_acknowledgement_date = branch_disable_enable.brendis_acknowledgement_date;
						if(!Convert.IsDBNull(dr["brendis_status"])) 
						{
							branch_disable_enable.brendis_status = Convert.ToByte(dr["brendis_status"].ToString()); 
						}
						else
							branch_disable_enable.brendis_status = null;
						branch_disable_enable.oldData.brendis_status = branch_disable_enable.brendis_status;
						branch_disable_enable.ResetChangesFlags();
						branch_disable_enableRecords.Add(branch_disable_enable);
					}				
					dr.Close();
					if(branch_disable_enableRecords.Count == 0) branch_disable_enable = null; 					
					return true;
				}
				catch (Exception error)
				{
					if (debugMode)
						System.Windows.Forms.MessageBox.Show(error.Message);
					//===================== throw Exception to catch in winMain ===========								
					if (debugExceptionsMode)
						throw error;
				}
				return false;
			}
		}

		#endregion
	}

/*========================================== Table BrandsImage =====================================*/
	[Serializable()]
	public partial class ClsBrandsImage
	{
		private string basicQueryString="SELECT * FROM [BrandsImage]";
		/// <summary>
		/// SQL strings tested in order by DependanciesExist; each is passed to sqlEngine.DataExists
		/// to see whether a dependent row exists.
		/// </summary>
		public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();
		/// <summary>
		/// Backing fields written only through the matching property setters; GetRecord() and
		/// GetRecord(out) read df_br_img_pl_id directly to build their key condition.
		/// </summary>
		long df_br_img_pl_id;
		string df_br_img_imgurl;
		/// <summary>
		/// Nullable bytes, so a database null survives loading as null instead of becoming 0.
		/// </summary>
		byte? df_br_img_imguploaded;
		byte? df_br_img_status;

		/// <summary>
		/// Set by the property setters when a value is assigned and cleared by ResetChangesFlags;
		/// after any load they are all false.
		/// </summary>
		public bool br_img_pl_id_changed = false;
		public bool br_img_imgurl_changed = false;
		public bool br_img_imguploaded_changed = false;
		public bool br_img_status_changed = false;
		/// <summary>
		/// Holds the last value assigned to each property; setters compare against it and loaders
		/// copy values into it after assignment.
		/// </summary>
		private OldData oldData = new OldData();

		// constructors and destructors
		public ClsBrandsImage()
		{
		}


		/// <summary>
		/// Setting the key through the property marks br_img_pl_id_changed true until
		/// ResetChangesFlags runs.
		/// </summary>
		public ClsBrandsImage(long br_img_pl_id)
		{
			this.br_img_pl_id = br_img_pl_id;
		}

		/// <summary>
		/// Reports in dependancyExists whether any relationship check finds a row; the return value
		/// only says whether the checks could be run.
		/// </summary>
		public bool DependanciesExist(out bool dependancyExists)
			{
				// Starting at true means an empty relationshipChecks list, where the loop never
				// runs, reports that dependencies exist.
				dependancyExists = true;
				try
				{
					foreach(string checkString in relationshipChecks)
					{
						// A failed check returns false at once, leaving dependancyExists as
						// DataExists set it.
						if(!sqlEngine.DataExists(checkString,out dependancyExists)) return false;
						// The first check that finds data ends the loop, so later checks are not
						// run.
						if(dependancyExists) return true;
					}
					// Reaching here after at least one check means every DataExists call found
					// nothing, so dependancyExists is false from the last call.
					return true;
				}
				catch(Exception error)
					{
						if (debugMode)
							MessageBox.Show(error.Message);
						//===================== throw Exception to catch in winMain ===========								
						if (debugExceptionsMode)
							throw error;
					}
				// Reached only when an exception is swallowed; dependancyExists keeps whatever
				// value it had when the exception occurred.
				return false;
			}

		// overide ToString
		public override string ToString()
		{
			// Returns the table name as a fixed string rather than any field values.
			return "BrandsImage";
		}



		#region Properties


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
        /// The key setter has no equality check: every assignment, even of the same value, sets
        /// br_img_pl_id_changed.
        /// </summary>
        public long br_img_pl_id
		{
			get
			{
				return df_br_img_pl_id ;
			}
			set
			{
                df_br_img_pl_id  = value;
				// Writing oldData inside the setter keeps it equal to the backing field.
				oldData.br_img_pl_id = value;
				br_img_pl_id_changed = true;
			}
		}


        public string br_img_imgurl
		{
			get
			{
				return df_br_img_imgurl ;
			}
			set
			{
				// Because the setter keeps oldData in step with the backing field, this compares
				// against the current value: with "a.png" loaded, assigning "a.png" sets no flag,
				// while assigning "b.png" updates the field, oldData and the flag.
				if(oldData.br_img_imgurl != value)
				{
                    df_br_img_imgurl  = value;
					oldData.br_img_imgurl = value;
					br_img_imgurl_changed = true;
				}
			}
		}

        public byte? br_img_imguploaded
		{
			get
			{
				return df_br_img_imguploaded ;
			}
			set
			{
				// Nullable comparison: null differs from any value and two nulls are equal, so
				// assigning null to a null field sets no flag.
				if(oldData.br_img_imguploaded != value)
				{
                    df_br_img_imguploaded  = value;
					oldData.br_img_imguploaded = value;
					br_img_imguploaded_changed = true;
				}
			}
		}
        public byte? br_img_status
		{
			get
			{
				return df_br_img_status ;
			}
			set
			{
				// Same rule as the other nullable setter: only a value different from the current
				// one is stored and flagged.
				if(oldData.br_img_status != value)
				{
                    df_br_img_status  = value;
					oldData.br_img_status = value;
					br_img_status_changed = true;
				}
			}
		}
		#endregion
		/// <summary>
		/// Loaders call this after filling an object, so its flags describe only edits made after
		/// the load.
		/// </summary>
		public void ResetChangesFlags()
		{
            br_img_pl_id_changed = false;
            br_img_imgurl_changed = false;
            br_img_imguploaded_changed  = false;
            br_img_status_changed = false;
		}

		#region DataNames

		// get the record from the data reader
		public bool GetRecord(SqlDataReader dr,out ClsBrandsImage BrandsImage)
			{
				// declaration
				BrandsImage = new ClsBrandsImage();

				// Reads one row from a reader the caller already opened; it neither opens nor
				// closes the reader, and GetFirst and GetLast close it after a successful return.
				try
				{
					// Each call advances the reader by one row; with no row left, the out value is
					// null but the result is still true.
					if(dr.Read())
					{
						if(!Convert.IsDBNull(dr["br_img_pl_id"]))
						{
							BrandsImage.br_img_pl_id = Convert.ToInt64(dr["br_img_pl_id"].ToString());
						}
						else
							BrandsImage.br_img_pl_id = 0; 
						BrandsImage.oldData.br_img_pl_id = BrandsImage.br_img_pl_id;
						if(!Convert.IsDBNull(dr["br_img_imgurl"])) 
						{
							BrandsImage.br_img_imgurl = Convert.ToString(dr["br_img_imgurl"].ToString());
						}
						else
							BrandsImage.br_img_imgurl =null; 
						BrandsImage.oldData.br_img_imgurl = BrandsImage.br_img_imgurl;
						if(!Convert.IsDBNull(dr["br_img_imguploaded"])) 
						{
							BrandsImage.br_img_imguploaded = Convert.ToByte(dr["br_img_imguploaded"].ToString()); 
						}
						else
							BrandsImage.br_img_imguploaded = null;
						BrandsImage.oldData.br_img_imguploaded = BrandsImage.br_img_imguploaded;
						if(!Convert.IsDBNull(dr["br_img_status"])) 
						{
							BrandsImage.br_img_status = Convert.ToByte(dr["br_img_status"].ToString()); 
						}
						else
							BrandsImage.br_img_status = null;
						BrandsImage.oldData.br_img_status = BrandsImage.br_img_status;
						// Clearing the flags after all four assignments leaves the returned object
						// marked as unchanged.
						BrandsImage.ResetChangesFlags();
					}				
					else
						BrandsImage = null;
					return true;
				}
				catch (Exception error)
				{
					if (debugMode)
						MessageBox.Show(error.Message);
					//===================== throw Exception to catch in winMain ===========								
					if (debugExceptionsMode)
						throw error;
				}
				// Only a swallowed exception reaches here; the out value is reset to null before
				// returning false.
				BrandsImage = null;
				return false;
			}
		/// <summary>
		/// Same mapping, but runs its own query from a raw condition through a fresh SqlEngine;
		/// GetNext and GetPrevious rely on it reading only the first row of their ordered results.
		/// </summary>
		public bool GetRecord(string condition,out ClsBrandsImage BrandsImage)
			{
				// construct query string
				string queryString = "SELECT * FROM [BrandsImage]";
				queryString += " WHERE " + condition;

				// declaration
				BrandsImage = new ClsBrandsImage();
				
				GenericDBEngine.SqlEngine se;
				SqlDataReader dr;
				try
				{
					se = new GenericDBEngine.SqlEngine(connectionString);
					if(!se.ReadData(queryString,out dr)) 
						throw new Exception("Error in Get function");;
					if(dr.Read())
					{
						if(!Convert.IsDBNull(dr["br_img_pl_id"])) 
						{
							BrandsImage.br_img_pl_id = Convert.ToInt64(dr["br_img_pl_id"].ToString());
						}
						else
							BrandsImage.br_img_pl_id = 0; 
						BrandsImage.oldData.br_img_pl_id = BrandsImage.br_img_pl_id;
						if(!Convert.IsDBNull(dr["br_img_imgurl"])) 
						{
							BrandsImage.br_img_imgurl = Convert.ToString(dr["br_img_imgurl"].ToString());
						}
						else
							BrandsImage.br_img_imgurl =null; 
						BrandsImage.oldData.br_img_imgurl = BrandsImage.br_img_imgurl;
						if(!Convert.IsDBNull(dr["br_img_imguploaded"])) 
						{
							BrandsImage.br_img_imguploaded = Convert.ToByte(dr["br_img_imguploaded"].ToString()); 
						}
						else
							BrandsImage.br_img_imguploaded = null;
						BrandsImage.oldData.br_img_imguploaded = BrandsImage.br_img_imguploaded;
						if(!Convert.IsDBNull(dr["br_img_status"])) 
						{
							BrandsImage.br_img_status = Convert.ToByte(dr["br_img_status"].ToString()); 
						}
						else
							BrandsImage.br_img_status = null;
						BrandsImage.oldData.br_img_status = BrandsImage.br_img_status;
						BrandsImage.ResetChangesFlags();
					}				
					else
						BrandsImage = null;
					dr.Close();
					return true;
				}
				catch (Exception error)
				{
					if (debugMode)
						MessageBox.Show(error.Message);
					//===================== throw Exception to catch in winMain ===========								
					if (debugExceptionsMode)
						throw error;
				}
				BrandsImage = null;
				return false;
			}

		/// <summary>
		/// Reloads this instance from the database by its current key, replacing all four fields in
		/// place rather than returning a new object.
		/// </summary>
		public bool GetRecord()
			{
				// construct condition string
				string conditionString;
				conditionString = " WHERE ";
				conditionString += "br_img_pl_id='" + df_br_img_pl_id.ToString() + "' AND "; 
				// The string is built as " WHERE br_img_pl_id='42' AND " and the last five
				// characters, " AND ", are cut off, leaving " WHERE br_img_pl_id='42'"; the key is
				// compared as a quoted literal.
				conditionString = conditionString.Substring(0,conditionString.Length-5);

				// construct query string
				string queryString = "SELECT * FROM [BrandsImage]" + conditionString;
				
				GenericDBEngine.SqlEngine se;
				SqlDataReader dr;
				try
				{
					se = new GenericDBEngine.SqlEngine(connectionString);
					if(!se.ReadData(queryString,out dr)) 
						throw new Exception("Error in Get function");;
					if(dr.Read())
					{
						if(!Convert.IsDBNull(dr["br_img_pl_id"])) 
						{
							// Assigning through the properties sets change flags, which
							// ResetChangesFlags clears once all four fields are loaded.
							br_img_pl_id = Convert.ToInt64(dr["br_img_pl_id"].ToString());
						}
						else
							br_img_pl_id = 0; 
						oldData.br_img_pl_id = br_img_pl_id;
						if(!Convert.IsDBNull(dr["br_img_imgurl"])) 
						{
							br_img_imgurl = Convert.ToString(dr["br_img_imgurl"].ToString());
						}
						else
							br_img_imgurl =null; 
						oldData.br_img_imgurl = br_img_imgurl;
						if(!Convert.IsDBNull(dr["br_img_imguploaded"])) 
						{
							br_img_imguploaded = Convert.ToByte(dr["br_img_imguploaded"].ToString()); 
						}
						else
							br_img_imguploaded = null;
						oldData.br_img_imguploaded = br_img_imguploaded;
						if(!Convert.IsDBNull(dr["br_img_status"])) 
						{
							br_img_status = Convert.ToByte(dr["br_img_status"].ToString()); 
						}
						else
							br_img_status = null;
						oldData.br_img_status = br_img_status;
						ResetChangesFlags();
					}				
					else
					{
						// The reader is closed before throwing because the catch block below does
						// not close it.
						dr.Close();
						// Unlike the other loaders, a missing row is a failure here: the exception
						// is caught below and the method returns false, unless debugExceptionsMode
						// rethrows it.
						throw new Exception("Record not found");
					}
					dr.Close();
					return true;
				}
				catch (Exception error)
				{
					if (debugMode)
						MessageBox.Show(error.Message);
					//===================== throw Exception to catch in winMain ===========								
					if (debugExceptionsMode)
						throw error;
				}
				// On failure this instance keeps whatever field values it had or received before
				// the error.
				return false;
			}
		/// <summary>
		/// Loads the row for this instance's key into a new object and leaves this instance's own
		/// fields untouched.
		/// </summary>
		public bool GetRecord(out ClsBrandsImage BrandsImage)
			{
				// construct condition string
				string conditionString;
				conditionString = " WHERE ";
				conditionString += "br_img_pl_id='" + df_br_img_pl_id.ToString() + "' AND "; 
				// Same key condition as GetRecord(): for key 42 it ends as " WHERE
				// br_img_pl_id='42'".
				conditionString = conditionString.Substring(0,conditionString.Length-5);

				// declaration
				BrandsImage = new ClsBrandsImage(df_br_img_pl_id);
				
				// construct query string
				string queryString = "SELECT * FROM [BrandsImage]" + conditionString;
				
				GenericDBEngine.SqlEngine se;
				SqlDataReader dr;
				try
				{
					se = new GenericDBEngine.SqlEngine(connectionString);
					if(!se.ReadData(queryString,out dr)) 
						throw new Exception("Error in Get function");;
					if(dr.Read())
					{
						if(!Convert.IsDBNull(dr["br_img_pl_id"])) 
						{
							BrandsImage.br_img_pl_id = Convert.ToInt64(dr["br_img_pl_id"].ToString());
						}
						else
							BrandsImage.br_img_pl_id = 0; 
						BrandsImage.oldData.br_img_pl_id = BrandsImage.br_img_pl_id;
						if(!Convert.IsDBNull(dr["br_img_imgurl"])) 
						{
							BrandsImage.br_img_imgurl = Convert.ToString(dr["br_img_imgurl"].ToString());
						}
						else
							BrandsImage.br_img_imgurl =null; 
						BrandsImage.oldData.br_img_imgurl = BrandsImage.br_img_imgurl;
						if(!Convert.IsDBNull(dr["br_img_imguploaded"])) 
						{
							BrandsImage.br_img_imguploaded = Convert.ToByte(dr["br_img_imguploaded"].ToString()); 
						}
						else
							BrandsImage.br_img_imguploaded = null;
						BrandsImage.oldData.br_img_imguploaded = BrandsImage.br_img_imguploaded;
						if(!Convert.IsDBNull(dr["br_img_status"])) 
						{
							BrandsImage.br_img_status = Convert.ToByte(dr["br_img_status"].ToString()); 
						}
						else
							BrandsImage.br_img_status = null;
						BrandsImage.oldData.br_img_status = BrandsImage.br_img_status;
						BrandsImage.ResetChangesFlags();
					}				
					else
						BrandsImage = null;
					dr.Close();
					return true;
				}
				catch (Exception error)
				{
					if (debugMode)
						MessageBox.Show(error.Message);
					//===================== throw Exception to catch in winMain ===========								
					if (debugExceptionsMode)
						throw error;
				}
				BrandsImage = null;
				return false;
			}
		/// <summary>
		/// Collects every matching row through the shared sqlEngine; an empty list with true means
		/// nothing matched.
		/// </summary>
		public bool GetRecords(string condition,out System.Collections.ArrayList BrandsImageRecords)
			{
				// construct query string
				string queryString = "SELECT * FROM [BrandsImage]";
				queryString += " WHERE " + condition;
				
				// declaration
				BrandsImageRecords = new System.Collections.ArrayList();
				ClsBrandsImage BrandsImage;
				
				SqlDataReader dr;
				try
				{
					if(!sqlEngine.ReadData(queryString,out dr)) throw new Exception("Error in Get function");
					while(dr.Read())
					{
						BrandsImage = new ClsBrandsImage();
						if(!Convert.IsDBNull(dr["br_img_pl_id"])) 
						{
							BrandsImage.br_img_pl_id = Convert.ToInt64(dr["br_img_pl_id"].ToString());
						}
						else
							BrandsImage.br_img_pl_id = 0; 
						BrandsImage.oldData.br_img_pl_id = BrandsImage.br_img_pl_id;
						if(!Convert.IsDBNull(dr["br_img_imgurl"])) 
						{
							BrandsImage.br_img_imgurl = Convert.ToString(dr["br_img_imgurl"].ToString());
						}
						else
							BrandsImage.br_img_imgurl =null; 
						BrandsImage.oldData.br_img_imgurl = BrandsImage.br_img_imgurl;
						if(!Convert.IsDBNull(dr["br_img_imguploaded"])) 
						{
							BrandsImage.br_img_imguploaded = Convert.ToByte(dr["br_img_imguploaded"].ToString()); 
						}
						else
							BrandsImage.br_img_imguploaded = null;
						BrandsImage.oldData.br_img_imguploaded = BrandsImage.br_img_imguploaded;
						if(!Convert.IsDBNull(dr["br_img_status"])) 
						{
							BrandsImage.br_img_status = Convert.ToByte(dr["br_img_status"].ToString()); 
						}
						else
							BrandsImage.br_img_status = null;
						BrandsImage.oldData.br_img_status = BrandsImage.br_img_status;
						BrandsImage.ResetChangesFlags();
						BrandsImageRecords.Add(BrandsImage);
					}				
					dr.Close();
					return true;
				}
				catch (Exception error)
				{
					if (debugMode)
						MessageBox.Show(error.Message);
					//===================== throw Exception to catch in winMain ===========								
					if (debugExceptionsMode)
						throw error;
				}
				// On failure the list keeps the rows added before the error and the result is
				// false.
				return false;
			}
		/// <summary>
		/// Loads the whole BrandsImage table with the same row mapping as GetRecords.
		/// </summary>
		public bool GetAll(out System.Collections.ArrayList BrandsImageRecords)
			{
				BrandsImageRecords = new System.Collections.ArrayList();
				ClsBrandsImage BrandsImage;

				// construct query string
				string queryString = "SELECT * FROM [BrandsImage]";
								
				SqlDataReader dr;
				try
				{
					if(!sqlEngine.ReadData(queryString,out dr)) throw new Exception("Error in Get function");; 
					while(dr.Read())
					{
						BrandsImage = new ClsBrandsImage();
						if(!Convert.IsDBNull(dr["br_img_pl_id"])) 
						{
							BrandsImage.br_img_pl_id = Convert.ToInt64(dr["br_img_pl_id"].ToString());
						}
						else
							BrandsImage.br_img_pl_id = 0; 
						BrandsImage.oldData.br_img_pl_id = BrandsImage.br_img_pl_id;
						if(!Convert.IsDBNull(dr["br_img_imgurl"])) 
						{
							BrandsImage.br_img_imgurl = Convert.ToString(dr["br_img_imgurl"].ToString());
						}
						else
							BrandsImage.br_img_imgurl =null; 
						BrandsImage.oldData.br_img_imgurl = BrandsImage.br_img_imgurl;
						if(!Convert.IsDBNull(dr["br_img_imguploaded"])) 
						{
							BrandsImage.br_img_imguploaded = Convert.ToByte(dr["br_img_imguploaded"].ToString()); 
						}
						else
							BrandsImage.br_img_imguploaded = null;
						BrandsImage.oldData.br_img_imguploaded = BrandsImage.br_img_imguploaded;
						if(!Convert.IsDBNull(dr["br_img_status"])) 
						{
							BrandsImage.br_img_status = Convert.ToByte(dr["br_img_status"].ToString()); 
						}
						else
							BrandsImage.br_img_status = null;
						BrandsImage.oldData.br_img_status = BrandsImage.br_img_status;

						BrandsImage.ResetChangesFlags();
						BrandsImageRecords.Add(BrandsImage);
					}				
					dr.Close();
					if(BrandsImageRecords.Count == 0) BrandsImage = null; 
					
					return true;
				}
				catch (Exception error)
				{
					if (debugMode)
						MessageBox.Show(error.Message);
					//===================== throw Exception to catch in winMain ===========								
					if (debugExceptionsMode)
						throw error;
				}
				return false;
			}
		public bool GetNext(string colName,string cmpValue,out ClsBrandsImage nextRecord)
		{
			// Finds the row with the smallest colName value above cmpValue: the value is quoted,
			// single quotes are doubled (O'Neil becomes 'O''Neil') and a null cmpValue becomes an
			// empty string, then GetRecord keeps only the first row of the ascending order.
			// colName is inserted unquoted, so it must be a valid column name.
			return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName,out nextRecord);
		}
		public bool GetNext(string colName,string cmpValue,string sqlCondition,out ClsBrandsImage nextRecord)
		{
			// sqlCondition is joined with AND ahead of ORDER BY; since SQL binds AND tighter than
			// OR, a condition containing OR needs its own parentheses to keep the comparison
			// applying to every row.
			return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName,out nextRecord);
		}

		public bool GetPrevious(string colName,string cmpValue,out ClsBrandsImage prevRecord)
		{
			// Mirror of GetNext: the < comparison with DESC ordering makes the first row read the
			// one with the largest value below cmpValue.
			return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC",out prevRecord);
		}
		public bool GetPrevious(string colName,string cmpValue,string sqlCondition,out ClsBrandsImage prevRecord)
		{
			return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC",out prevRecord);
		}

		/// <summary>
		/// There is no try/catch here: a false from ReadData returns false with a null record,
		/// while a GetRecord failure is raised as an exception to the caller.
		/// </summary>
		public bool GetFirst(string colName,out ClsBrandsImage firstRecord)
			{
				firstRecord = null;
				
				// construct query string
				string queryString = "SELECT * FROM [BrandsImage] ORDER BY " + colName;

				SqlDataReader dr;
				if(!sqlEngine.ReadData(queryString,out dr)) return false;
				else
				{
					// The reader starts before the first row, so this single call reads the lowest
					// colName value; an empty table yields true with a null record.
					if(!GetRecord(dr,out firstRecord)) throw new Exception("Error in Get function");;
					// GetRecord does not close the reader, so it is closed here.
					dr.Close();
					return true;
				}
			}
		public bool GetFirst(string colName,string sqlCondition,out ClsBrandsImage firstRecord)
			{
				firstRecord = null;

				// construct query string
				string queryString = "SELECT * FROM [BrandsImage] WHERE " + sqlCondition + " ORDER BY " + colName;

				SqlDataReader dr;
				if(!sqlEngine.ReadData(queryString,out dr)) return false;
				else
				{
					if(!GetRecord(dr,out firstRecord)) throw new Exception("Error in Get function");;
					dr.Close();
					return true;
				}
			}
		public bool GetLast(string colName,out ClsBrandsImage lastRecord)
			{
				lastRecord = null;
				
				// construct query string
				string queryString = "SELECT * FROM [BrandsImage] ORDER BY " + colName + " DESC";

				SqlDataReader dr;
				if(!sqlEngine.ReadData(queryString,out dr)) return false;
				else
				{
					// As in GetFirst, an empty result gives true with a null record, and the
					// reader is closed here after the read.
					if(!GetRecord(dr,out lastRecord)) throw new Exception("Error in Get function");;
					dr.Close();
					return true;
				}
			}
		public bool GetLast(string colName,string sqlCondition,out ClsBrandsImage lastRecord)
			{
				lastRecord = null;

				// construct query string
				string queryString = "SELECT * FROM [BrandsImage] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC";

				SqlDataReader dr;
				if(!sqlEngine.ReadData(queryString,out dr)) return false;
				else
				{
					if(!GetRecord(dr,out lastRecord)) throw new Exception("Error in Get function");;
					dr.Close();
					return true;
				}
			}
		#endregion

	}
}
