/*
 * Loads rows of the Annual_Accounts and Attribute_values tables into entity objects through
 * SqlEngine data readers. Each getter builds a SELECT, copies every column into a new or current
 * object (DBNull becomes 0 or null), mirrors each value into oldData and then clears the change
 * flags, so a freshly loaded object reads as unchanged. Single-record getters return true with a
 * null result when no row matches and false when an error occurs, while list getters fill an
 * ArrayList. Errors are shown in a message box when debugMode is set and rethrown when
 * debugExceptionsMode is set. The navigation helpers (next, previous, first, last) add a
 * comparison and an ORDER BY, then read only the first row.
 */
using System;
using GenericDBEngine;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;
using System.Data.Common;


namespace AlnoVex {
	public static partial class ClsValdaren_db1 {


#region Annual_Accounts
		
			/// <summary>
			/// Annual_Accounts
			/// </summary>
			public partial class ClsAnnual_Accounts {

				#region Functions
				/// <summary>
				/// Functions (static members) for Annual_AccountsClass
				/// </summary>
				public static class Functions {

						/// <summary>
						/// Reads the first Annual_Accounts row matching a caller-supplied WHERE
						/// body into a new object. It returns true with a filled object, true with
						/// null when nothing matches, and false with null when the query or a
						/// conversion fails.
						/// </summary>
						public static bool GetRecord(string condition, out ClsAnnual_Accounts Annual_Accounts) {
							
							// The out parameter must be assigned before any return, so it starts
							// as an empty object and is swapped for null later if no row is found
							// or an error occurs.
							Annual_Accounts = new ClsAnnual_Accounts();
							SqlDataReader dr;

							string queryStr = "SELECT * FROM [Annual_Accounts]";
							// The condition is appended exactly as given and must be a valid SQL
							// WHERE body. For example, "ann_Acc_id=3" yields SELECT * FROM
							// [Annual_Accounts] WHERE ann_Acc_id=3. An empty condition leaves a
							// bare WHERE, which SQL Server rejects, so the call ends in the catch
							// and returns false.
							queryStr += " WHERE " + condition;

							try {
								// This local engine is built from connectionString and hides the
								// class-level sqlEngine for the rest of the method. The list
								// getters below use the shared instance instead.
								SqlEngine sqlEngine = new SqlEngine(connectionString);
								// A failed read becomes an exception, so it takes the same catch
								// path as a conversion error and produces the same false result.
								if(!sqlEngine.ReadData(queryStr, out dr)) throw new Exception("Error in Get function");

								// Only the first row is consumed, and any further matches are
								// ignored. Callers that need a specific row must make the
								// condition unique or add an ORDER BY to it.
								if (dr.Read()) {

									// Each value goes through its text form before conversion.
									// ann_Acc_id must fit Int16: a stored 40000 throws an
									// OverflowException, which lands in the catch, and the method
									// returns false.
									if (!Convert.IsDBNull(dr["ann_Acc_id"])) 
                                        Annual_Accounts.ann_Acc_id = Convert.ToInt16(dr["ann_Acc_id"].ToString());			
									else Annual_Accounts.ann_Acc_id = 0;
									// oldData holds the loaded value as the baseline that later
									// changes are compared against.
									Annual_Accounts.oldData.ann_Acc_id = Annual_Accounts.ann_Acc_id;

									// A NULL balance stays null here, but a NULL ann_Acc_id or
									// ann_year becomes 0. For those two columns, a stored 0 and a
									// NULL therefore look the same once loaded.
									if (!Convert.IsDBNull(dr["ann_Credit_End_balance"])) 
                                        Annual_Accounts.ann_Credit_End_balance = Convert.ToSingle(dr["ann_Credit_End_balance"].ToString());			
									else Annual_Accounts.ann_Credit_End_balance = null;
									Annual_Accounts.oldData.ann_Credit_End_balance = Annual_Accounts.ann_Credit_End_balance;

									if (!Convert.IsDBNull(dr["ann_Credit_Start_balance"])) 
                                        Annual_Accounts.ann_Credit_Start_balance = Convert.ToSingle(dr["ann_Credit_Start_balance"].ToString());			
									else Annual_Accounts.ann_Credit_Start_balance = null;
									Annual_Accounts.oldData.ann_Credit_Start_balance = Annual_Accounts.ann_Credit_Start_balance;

									// ann_year is converted to Int32, so any whole number in that
									// range is accepted without a range check here.
									if (!Convert.IsDBNull(dr["ann_year"])) 
                                        Annual_Accounts.ann_year = Convert.ToInt32(dr["ann_year"].ToString());			
									else Annual_Accounts.ann_year = 0;
									Annual_Accounts.oldData.ann_year = Annual_Accounts.ann_year;

									// ann_acc_type must fit a Byte (0 to 255). A stored 300
									// overflows and sends the call to the catch.
									if (!Convert.IsDBNull(dr["ann_acc_type"])) 
                                        Annual_Accounts.ann_acc_type = Convert.ToByte(dr["ann_acc_type"].ToString());			
									else Annual_Accounts.ann_acc_type = null;
									Annual_Accounts.oldData.ann_acc_type = Annual_Accounts.ann_acc_type;

									if (!Convert.IsDBNull(dr["ann_Debit_Start_balance"])) 
                                        Annual_Accounts.ann_Debit_Start_balance = Convert.ToSingle(dr["ann_Debit_Start_balance"].ToString());			
									else Annual_Accounts.ann_Debit_Start_balance = null;
									Annual_Accounts.oldData.ann_Debit_Start_balance = Annual_Accounts.ann_Debit_Start_balance;

									if (!Convert.IsDBNull(dr["ann_Debit_End_balance"])) 
                                        Annual_Accounts.ann_Debit_End_balance = Convert.ToSingle(dr["ann_Debit_End_balance"].ToString());			
									else Annual_Accounts.ann_Debit_End_balance = null;
									Annual_Accounts.oldData.ann_Debit_End_balance = Annual_Accounts.ann_Debit_End_balance;

								    // Assigning each property above may raise its change flag, so
								    // the flags are cleared last to make the loaded object start
								    // unchanged.
								    Annual_Accounts.ResetChangesFlags();
								}
								else Annual_Accounts = null;
								// The reader is closed on both the found and the not-found path
								// before returning.
								dr.Close();


							// A true result does not mean a row was found: callers must also check
							// the out object for null.
							return true;
							}
							catch (Exception e) {
								// With both debug switches off, the exception is swallowed and the
								// failure is reported only through the false return.
								if (debugMode) MessageBox.Show(e.Message);
								if (debugExceptionsMode) throw e;
							}
							// Reached only after a swallowed exception, so callers never get a
							// partly filled object with a false result.
							Annual_Accounts = null;
							return false;
						}

						/// <summary>
						/// Fills a list with one new object per matching row, in the order the
						/// reader returns them. It returns true even when the list is empty.
						/// </summary>
						public static bool GetRecords(string condition, out ArrayList Annual_AccountsRecords) {
							
							// The list exists before the query runs. If an error occurs mid-loop,
							// the caller gets false together with whatever rows were added before
							// the failure.
							Annual_AccountsRecords = new ArrayList();
							ClsAnnual_Accounts Annual_Accounts; 
							SqlDataReader dr;

							string queryStr = "SELECT * FROM [Annual_Accounts]";
							queryStr += " WHERE " + condition;

							try {
								// This uses the class-level sqlEngine rather than a new instance,
								// unlike the single-record getter above.
								if(!sqlEngine.ReadData(queryStr, out dr)) throw new Exception("Error in Get function");

								while (dr.Read()) {
									// A fresh object per row keeps each list entry independent of
									// the others.
									Annual_Accounts = new ClsAnnual_Accounts();

									if (!Convert.IsDBNull(dr["ann_Acc_id"])) 
                                        Annual_Accounts.ann_Acc_id = Convert.ToInt16(dr["ann_Acc_id"].ToString());			
									else Annual_Accounts.ann_Acc_id = 0;
									Annual_Accounts.oldData.ann_Acc_id = Annual_Accounts.ann_Acc_id;

									if (!Convert.IsDBNull(dr["ann_Credit_End_balance"])) 
                                        Annual_Accounts.ann_Credit_End_balance = Convert.ToSingle(dr["ann_Credit_End_balance"].ToString());			
									else Annual_Accounts.ann_Credit_End_balance = null;
									Annual_Accounts.oldData.ann_Credit_End_balance = Annual_Accounts.ann_Credit_End_balance;

									if (!Convert.IsDBNull(dr["ann_Credit_Start_balance"])) 
                                        Annual_Accounts.ann_Credit_Start_balance = Convert.ToSingle(dr["ann_Credit_Start_balance"].ToString());			
									else Annual_Accounts.ann_Credit_Start_balance = null;
									Annual_Accounts.oldData.ann_Credit_Start_balance = Annual_Accounts.ann_Credit_Start_balance;

									if (!Convert.IsDBNull(dr["ann_year"])) 
                                        Annual_Accounts.ann_year = Convert.ToInt32(dr["ann_year"].ToString());			
									else Annual_Accounts.ann_year = 0;
									Annual_Accounts.oldData.ann_year = Annual_Accounts.ann_year;

									if (!Convert.IsDBNull(dr["ann_acc_type"])) 
                                        Annual_Accounts.ann_acc_type = Convert.ToByte(dr["ann_acc_type"].ToString());			
									else Annual_Accounts.ann_acc_type = null;
									Annual_Accounts.oldData.ann_acc_type = Annual_Accounts.ann_acc_type;

									if (!Convert.IsDBNull(dr["ann_Debit_Start_balance"])) 
                                        Annual_Accounts.ann_Debit_Start_balance = Convert.ToSingle(dr["ann_Debit_Start_balance"].ToString());			
									else Annual_Accounts.ann_Debit_Start_balance = null;
									Annual_Accounts.oldData.ann_Debit_Start_balance = Annual_Accounts.ann_Debit_Start_balance;

									if (!Convert.IsDBNull(dr["ann_Debit_End_balance"])) 
                                        Annual_Accounts.ann_Debit_End_balance = Convert.ToSingle(dr["ann_Debit_End_balance"].ToString());			
									else Annual_Accounts.ann_Debit_End_balance = null;
									Annual_Accounts.oldData.ann_Debit_End_balance = Annual_Accounts.ann_Debit_End_balance;

								    Annual_Accounts.ResetChangesFlags();
 									// Rows are added only after their flags are reset, so every
 									// entry in the list starts unchanged.
 									Annual_AccountsRecords.Add(Annual_Accounts);
								}
                                dr.Close();

								return true;
							}
							catch (Exception e) {
								if (debugMode) MessageBox.Show(e.Message);
								if (debugExceptionsMode) throw e;
							}
							return false;
						}


						/// <summary>
						/// Same per-row copying as GetRecords, but with no WHERE clause, so every
						/// row of the table is read.
						/// </summary>
						public static bool GetAll(out ArrayList Annual_AccountsRecords) {

							Annual_AccountsRecords = new ArrayList();
							ClsAnnual_Accounts Annual_Accounts; 
							SqlDataReader dr;

							string queryStr = "SELECT * FROM [Annual_Accounts]";

							try {
								// This also goes through the shared sqlEngine, so its connection
								// settings apply here.
								if(!sqlEngine.ReadData(queryStr, out dr)) throw new Exception("Error in Get function");

								while (dr.Read()) {
									Annual_Accounts = new ClsAnnual_Accounts();

									if (!Convert.IsDBNull(dr["ann_Acc_id"])) 
                                        Annual_Accounts.ann_Acc_id = Convert.ToInt16(dr["ann_Acc_id"].ToString());			
									else Annual_Accounts.ann_Acc_id = 0;
									Annual_Accounts.oldData.ann_Acc_id = Annual_Accounts.ann_Acc_id;

									if (!Convert.IsDBNull(dr["ann_Credit_End_balance"])) 
                                        Annual_Accounts.ann_Credit_End_balance = Convert.ToSingle(dr["ann_Credit_End_balance"].ToString());			
									else Annual_Accounts.ann_Credit_End_balance = null;
									Annual_Accounts.oldData.ann_Credit_End_balance = Annual_Accounts.ann_Credit_End_balance;

									if (!Convert.IsDBNull(dr["ann_Credit_Start_balance"])) 
                                        Annual_Accounts.ann_Credit_Start_balance = Convert.ToSingle(dr["ann_Credit_Start_balance"].ToString());			
									else Annual_Accounts.ann_Credit_Start_balance = null;
									Annual_Accounts.oldData.ann_Credit_Start_balance = Annual_Accounts.ann_Credit_Start_balance;

									if (!Convert.IsDBNull(dr["ann_year"])) 
                                        Annual_Accounts.ann_year = Convert.ToInt32(dr["ann_year"].ToString());			
									else Annual_Accounts.ann_year = 0;
									Annual_Accounts.oldData.ann_year = Annual_Accounts.ann_year;

									if (!Convert.IsDBNull(dr["ann_acc_type"])) 
                                        Annual_Accounts.ann_acc_type = Convert.ToByte(dr["ann_acc_type"].ToString());			
									else Annual_Accounts.ann_acc_type = null;
									Annual_Accounts.oldData.ann_acc_type = Annual_Accounts.ann_acc_type;

									if (!Convert.IsDBNull(dr["ann_Debit_Start_balance"])) 
                                        Annual_Accounts.ann_Debit_Start_balance = Convert.ToSingle(dr["ann_Debit_Start_balance"].ToString());			
									else Annual_Accounts.ann_Debit_Start_balance = null;
									Annual_Accounts.oldData.ann_Debit_Start_balance = Annual_Accounts.ann_Debit_Start_balance;

									if (!Convert.IsDBNull(dr["ann_Debit_End_balance"])) 
                                        Annual_Accounts.ann_Debit_End_balance = Convert.ToSingle(dr["ann_Debit_End_balance"].ToString());			
									else Annual_Accounts.ann_Debit_End_balance = null;
									Annual_Accounts.oldData.ann_Debit_End_balance = Annual_Accounts.ann_Debit_End_balance;

								    Annual_Accounts.ResetChangesFlags();
 									Annual_AccountsRecords.Add(Annual_Accounts);
								}
                                dr.Close();
								// An empty table gives an empty list and true.
								return true;
							}
							catch (Exception e) {
								if (debugMode) MessageBox.Show(e.Message);
								if (debugExceptionsMode) throw e;
							}
							return false;
						}

				} //Functions
				#endregion
			} //Annual_AccountsClass
			#endregion
#region Attribute_values
		
			/// <summary>
			/// Attribute_values
			/// </summary>
			public partial class ClsAttribute_values {

				#region PRIVATE MEMBER VARIABLES
				/// <summary>
				/// These are the backing stores for the three column properties. The property
				/// setters below write them together with oldData and the change flags.
				/// </summary>
				private Int64 df_av_id;
				private Int64 df_av_attributeId;
				private String df_av_name;

				// string for generating simple queries
				private string basicQueryString = "SELECT * FROM [Attribute_values]";

				/// <summary>
				/// saves checks of foreign keys to avoid invalid deletions of primary keys
				/// </summary>
				public ArrayList relationshipChecks = new ArrayList();

				/// <summary>
				/// change flags are marked true when the value of the attribute changes for the first time in a query
				/// </summary>
				private bool av_id_changed = false;
				/// <summary>
				/// Each setter raises its flag, and only ResetChangesFlags lowers it again.
				/// </summary>
				private bool av_attributeId_changed = false;
				private bool av_name_changed = false;

				/// <summary>
				/// data variables for logging with audit trail
				/// </summary>
				private bool audit_av_id  = false;
				private bool audit_av_attributeId  = false;
				private bool audit_av_name  = false;

				/// <summary>
				/// keeps track of the data set's changes
				/// </summary>
				private OldData oldData = new OldData();

				#endregion

				#region Constructors
				/// <summary>
				/// Leaves all fields at their defaults, with no flags raised.
				/// </summary>
				public ClsAttribute_values() {
				}

				/// <summary>
				/// The key is assigned through the property, so av_id_changed is raised and
				/// oldData.av_id is set to the given key.
				/// </summary>
				public ClsAttribute_values(Int64 av_id) {
					this.av_id = av_id;
				}

				#endregion

				#region Validation

				#endregion

				#region Public Methods
				/// <summary>
				/// checks all dependants to see if deleting this record is allowed
				/// </summary>
				/// <param name="dependancyExists"></param>
				/// <returns></returns>
				public bool DependanciesExist(out bool dependancyExists) {
					// The flag starts as true, so if anything fails before a check completes, the
					// caller sees a dependency and does not go on to delete.
					dependancyExists = true;
					try {
						// Each entry must be a query string that DataExists can run. A non-string
						// entry fails the cast, lands in the catch, and gives false.
						foreach (String se in relationshipChecks) {
							// If DataExists itself fails, the method returns false, and
							// dependancyExists keeps whatever DataExists wrote to it.
							if(!sqlEngine.DataExists(se, out dependancyExists)) return false;
							// The loop stops at the first check that finds data, so later checks
							// are skipped.
							if(dependancyExists) return true;
						}

						// With an empty relationshipChecks list the loop never runs and
						// dependancyExists is still true from the preset. When every check runs
						// and finds nothing, the last DataExists call leaves it false.
						return true;
					}
					catch (Exception e) {
						if (debugMode) MessageBox.Show(e.Message);
						if (debugExceptionsMode) throw e;
					}
					return false;
				}

				/// <summary>
				/// Returns the table name instead of any field values.
				/// </summary>
				public override String ToString() {

					return  "Attribute_values";
				}


				#endregion

				#region Friend Methods

				#endregion

				#region Private Methods

				#endregion

				#region Private subs and functions used only for reading (mainly during queries)

				#endregion

				#region PROPERTIES

				/// <summary>
				/// the query string used by SELECT *; allows to read custom data without rewriting select strings
				/// </summary>
				public string BasicQueryString {
					get {return basicQueryString;}
					set {this.basicQueryString = value;}
				}


				/// <summary>
				/// The setter also copies the value into oldData, so after any assignment
				/// oldData.av_id matches the current value.
				/// </summary>
				public Int64 av_id {
					get { return df_av_id; }
					set { df_av_id = value;
						  oldData. av_id = value;
						  av_id_changed = true;
						}
				}

				/// <summary>
				/// Behaves like av_id: the value, the oldData copy and the flag are updated on
				/// every assignment, even when the value is unchanged.
				/// </summary>
				public Int64 av_attributeId {
					get { return df_av_attributeId; }
					set { df_av_attributeId = value;
						  oldData. av_attributeId = value;
						  av_attributeId_changed = true;
						}
				}

				/// <summary>
				/// Unlike the numeric properties, this one compares against oldData.av_name first.
				/// Assigning the same text again changes nothing and leaves av_name_changed as it
				/// was.
				/// </summary>
				public String av_name {
					get { return df_av_name; }
					set {
						if (oldData.av_name != value) {
						  df_av_name = value;
						  oldData. av_name = value;
						  av_name_changed = true;
						} }
				}


				#endregion


				#region Member Controls

				/// <summary>
				/// this function resets all data flags
				/// </summary>
				public void ResetChangesFlags() {

							// Only the three change flags are cleared here. The field values and
							// oldData are left as they are.
							av_id_changed = false;
							av_attributeId_changed = false;
							av_name_changed = false;
				}
				#endregion

				#region Record functions (get and set)

				/// <summary>
				/// gets a record using a supplied reader
				/// </summary>
				/// <param name="dr"></param>
				/// <param name="Attribute_values"></param>
				/// <returns></returns>
				public bool GetRecord(SqlDataReader dr, out ClsAttribute_values Attribute_values) {

							// Reads one row from a reader the caller already opened and
							// positioned. The reader is not closed here; GetFirst and GetLast
							// close it after this returns.
							Attribute_values = new ClsAttribute_values();

							try {

									// The next row the reader yields is the one used. For
									// GetFirst, that is the lowest value of its ORDER BY column.
									if (dr.Read()) {

										if (!Convert.IsDBNull(dr["av_id"])) 
                                            Attribute_values.av_id = Convert.ToInt64(dr["av_id"].ToString());			
										else Attribute_values.av_id = 0;
										Attribute_values.oldData.av_id = Attribute_values.av_id;

										if (!Convert.IsDBNull(dr["av_attributeId"])) 
                                            Attribute_values.av_attributeId = Convert.ToInt64(dr["av_attributeId"].ToString());			
										else Attribute_values.av_attributeId = 0;
										Attribute_values.oldData.av_attributeId = Attribute_values.av_attributeId;

										if (!Convert.IsDBNull(dr["av_name"])) 
                                            Attribute_values.av_name = Convert.ToString(dr["av_name"].ToString());			
										else Attribute_values.av_name = null;
										Attribute_values.oldData.av_name = Attribute_values.av_name;

								        Attribute_values.ResetChangesFlags();
									}
									else Attribute_values = null;


								// If the reader had no row, the result is null with true, the same
								// pattern as the condition-based getter.
								return true;
							}
							catch (Exception e) {
								if (debugMode) MessageBox.Show(e.Message);
								if (debugExceptionsMode) throw e;
							}
							Attribute_values = null;
							return false;
						}

				/// <summary>
				/// Returns true if values are successfully retrieved and false if an error occurs
				/// </summary>
				/// <param name="condition"></param>
				/// <param name="Attribute_values"></param>
				/// <returns></returns>
				public bool GetRecord(String condition, out ClsAttribute_values Attribute_values) {

							// Works like the Annual_Accounts version: the caller's WHERE body is
							// appended as given, and the first matching row is loaded into a new
							// object.
							String queryStr = "SELECT * FROM [Attribute_values]";
							queryStr += " WHERE " + condition;

							Attribute_values = new ClsAttribute_values();
							SqlDataReader dr;

							try {
								// This local engine is built from connectionString and hides the
								// class-level sqlEngine within this method.
								SqlEngine sqlEngine = new SqlEngine(connectionString);
								if(!sqlEngine.ReadData(queryStr, out dr)) throw new Exception("Error in Get function");

								// av_id and av_attributeId map NULL to 0. av_name maps NULL to
								// null, and its setter skips the assignment when the value already
								// matches oldData.
								if (dr.Read()) {

									if (!Convert.IsDBNull(dr["av_id"])) 
                                        Attribute_values.av_id = Convert.ToInt64(dr["av_id"].ToString());			
									else Attribute_values.av_id = 0;
									Attribute_values.oldData.av_id = Attribute_values.av_id;

									if (!Convert.IsDBNull(dr["av_attributeId"])) 
                                        Attribute_values.av_attributeId = Convert.ToInt64(dr["av_attributeId"].ToString());			
									else Attribute_values.av_attributeId = 0;
									Attribute_values.oldData.av_attributeId = Attribute_values.av_attributeId;

									if (!Convert.IsDBNull(dr["av_name"])) 
                                        Attribute_values.av_name = Convert.ToString(dr["av_name"].ToString());			
									else Attribute_values.av_name = null;
									Attribute_values.oldData.av_name = Attribute_values.av_name;

								    Attribute_values.ResetChangesFlags();
								}
								else Attribute_values = null;
								dr.Close();


							return true;
							}
							catch (Exception e) {
								if (debugMode) MessageBox.Show(e.Message);
								if (debugExceptionsMode) throw e;
							}
							Attribute_values = null;
							return false;
						}

				/// <summary>
				/// Get Attribute_values with using primary key fields
				/// </summary>
						public bool GetRecord() {

							// Builds the primary-key filter from the current df_av_id and compares
							// it as a quoted literal.
							string condition = " WHERE ";
							condition += "av_id='" + df_av_id.ToString() + "' AND ";

							// Dropping the last five characters removes the trailing " AND ". For
							// df_av_id 42, " WHERE av_id='42' AND " becomes " WHERE av_id='42'".
							condition = condition.Substring(0, condition.Length - 5);
							// For df_av_id 42 the full query is SELECT * FROM [Attribute_values]
							// WHERE av_id='42'.
							string queryStr = "SELECT * FROM [Attribute_values]" + condition;
							SqlDataReader dr;

							try {
								SqlEngine sqlEngine = new SqlEngine(connectionString);
								if(!sqlEngine.ReadData(queryStr, out dr)) throw new Exception("Error in Get function");

								// The row is loaded into this instance itself. If no row exists,
								// the reader is closed and "Record not found" is thrown, which the
								// catch turns into false, unlike the other single-record getters,
								// which return true with null.
								if (dr.Read()) {

									if (!Convert.IsDBNull(dr["av_id"])) 
                                        av_id = Convert.ToInt64(dr["av_id"].ToString());			
									else av_id = 0;
									oldData.av_id = av_id;

									if (!Convert.IsDBNull(dr["av_attributeId"])) 
                                        av_attributeId = Convert.ToInt64(dr["av_attributeId"].ToString());			
									else av_attributeId = 0;
									oldData.av_attributeId = av_attributeId;

									if (!Convert.IsDBNull(dr["av_name"])) 
                                        av_name = Convert.ToString(dr["av_name"].ToString());			
									else av_name = null;
									oldData.av_name = av_name;

								    // Clearing the flags after the assignments makes the reloaded
								    // instance read as unchanged.
								    ResetChangesFlags();
								} else { dr.Close(); throw new Exception("Record not found"); }
								dr.Close();


							return true;
							}
							catch (Exception e) {
								if (debugMode) MessageBox.Show(e.Message);
								if (debugExceptionsMode) throw e;
							}
							return false;
						}

				/// <summary>
				/// 	Returns true if values are successfully retrieved and false if an error occurs
				/// </summary>
				public bool GetRecord(out ClsAttribute_values Attribute_values) {

							// Builds the same key filter as the parameterless GetRecord, but the
							// result goes into a separate object and this instance stays
							// untouched.
							string condition = " WHERE ";
							condition += "av_id='" + df_av_id.ToString() + "' AND ";

							condition = condition.Substring(0, condition.Length - 5);
							// The new object is built through the keyed constructor, which raises
							// av_id_changed. The flag is cleared once the row is found, and the
							// object becomes null if it is not.
							Attribute_values = new ClsAttribute_values(df_av_id);

							string queryStr = "SELECT * FROM [Attribute_values]" + condition;
							SqlDataReader dr;

							try {
								SqlEngine sqlEngine = new SqlEngine(connectionString);
								if(!sqlEngine.ReadData(queryStr, out dr)) throw new Exception("Error in Get function");

								if (dr.Read()) {

									if (!Convert.IsDBNull(dr["av_id"])) 
                                        Attribute_values.av_id = Convert.ToInt64(dr["av_id"].ToString());			
									else Attribute_values.av_id = 0;
									Attribute_values.oldData.av_id = Attribute_values.av_id;

									if (!Convert.IsDBNull(dr["av_attributeId"])) 
                                        Attribute_values.av_attributeId = Convert.ToInt64(dr["av_attributeId"].ToString());			
									else Attribute_values.av_attributeId = 0;
									Attribute_values.oldData.av_attributeId = Attribute_values.av_attributeId;

									if (!Convert.IsDBNull(dr["av_name"])) 
                                        Attribute_values.av_name = Convert.ToString(dr["av_name"].ToString());			
									else Attribute_values.av_name = null;
									Attribute_values.oldData.av_name = Attribute_values.av_name;

								    Attribute_values.ResetChangesFlags();
								}
								else Attribute_values = null;
								dr.Close();


							return true;
							}
							catch (Exception e) {
								if (debugMode) MessageBox.Show(e.Message);
								if (debugExceptionsMode) throw e;
							}
							Attribute_values = null;
							return false;
						}

				/// <summary>
				/// Returns true if values are successfully retrieved and false if an error occurs
				/// </summary>
				/// <param name="Attribute_valuesRecords">ArrayList</param>
				public bool GetRecords(String condition, out ArrayList Attribute_valuesRecords) {
							
							// Each matching row becomes its own object. On a failure mid-loop, the
							// list keeps the rows added so far and the call returns false.
							Attribute_valuesRecords = new ArrayList();
							ClsAttribute_values Attribute_values; 
							SqlDataReader dr;

							String queryStr = "SELECT * FROM [Attribute_values]";
				 			queryStr +=	" WHERE " + condition;

							try {
								// This uses the class-level sqlEngine, not a new instance built
								// from connectionString.
								if(!sqlEngine.ReadData(queryStr, out dr)) throw new Exception("Error in Get function");

								// The reader yields rows in whatever order the condition's ORDER
								// BY gives, or in server order if it has none.
								while (dr.Read()) {
									Attribute_values = new ClsAttribute_values();

									if (!Convert.IsDBNull(dr["av_id"])) 
                                        Attribute_values.av_id = Convert.ToInt64(dr["av_id"].ToString());			
									else Attribute_values.av_id = 0;
									Attribute_values.oldData.av_id = Attribute_values.av_id;

									if (!Convert.IsDBNull(dr["av_attributeId"])) 
                                        Attribute_values.av_attributeId = Convert.ToInt64(dr["av_attributeId"].ToString());			
									else Attribute_values.av_attributeId = 0;
									Attribute_values.oldData.av_attributeId = Attribute_values.av_attributeId;

									if (!Convert.IsDBNull(dr["av_name"])) 
                                        Attribute_values.av_name = Convert.ToString(dr["av_name"].ToString());			
									else Attribute_values.av_name = null;
									Attribute_values.oldData.av_name = Attribute_values.av_name;

								    Attribute_values.ResetChangesFlags();
 									Attribute_valuesRecords.Add(Attribute_values);
								}
                                dr.Close();

								return true;
							}
							catch (Exception e) {
								if (debugMode) MessageBox.Show(e.Message);
								if (debugExceptionsMode) throw e;
							}
							return false;
						}


				/// <summary>
				/// get all Attribute_values entries
				/// </summary>
				/// <param name="Attribute_valuesRecords">ArrayList</param>
				public bool GetAll(out ArrayList Attribute_valuesRecords) {

							// With no filter, the list receives every row in the table, each with
							// its flags reset.
							Attribute_valuesRecords = new ArrayList();
							ClsAttribute_values Attribute_values; 
							SqlDataReader dr;

							String queryStr = "SELECT * FROM [Attribute_values]";

							try {
								// A failed read is converted to an exception, so the call returns
								// false unless debugExceptionsMode rethrows it.
								if(!sqlEngine.ReadData(queryStr, out dr)) throw new Exception("Error in Get function");

								while (dr.Read()) {
									Attribute_values = new ClsAttribute_values();

									if (!Convert.IsDBNull(dr["av_id"])) 
                                        Attribute_values.av_id = Convert.ToInt64(dr["av_id"].ToString());			
									else Attribute_values.av_id = 0;
									Attribute_values.oldData.av_id = Attribute_values.av_id;

									if (!Convert.IsDBNull(dr["av_attributeId"])) 
                                        Attribute_values.av_attributeId = Convert.ToInt64(dr["av_attributeId"].ToString());			
									else Attribute_values.av_attributeId = 0;
									Attribute_values.oldData.av_attributeId = Attribute_values.av_attributeId;

									if (!Convert.IsDBNull(dr["av_name"])) 
                                        Attribute_values.av_name = Convert.ToString(dr["av_name"].ToString());			
									else Attribute_values.av_name = null;
									Attribute_values.oldData.av_name = Attribute_values.av_name;

								    Attribute_values.ResetChangesFlags();
 									Attribute_valuesRecords.Add(Attribute_values);
								}
                                dr.Close();
								return true;
							}
							catch (Exception e) {
								if (debugMode) MessageBox.Show(e.Message);
								if (debugExceptionsMode) throw e;
							}
							return false;
						}


				/// <summary>
				/// get the next item based on the supplied column and value --ASCENDING ORDER
				/// </summary>
				/// <param name="colName">string</param>
				/// <param name="cmpValue">string</param>
				/// <param name="nextRecord">out refrence to a Attribute_values object</param>
				/// <returns>bool- true on success, false on failure</returns>
				public bool GetNext(String colName, String cmpValue, out ClsAttribute_values nextRecord) {
					// Single quotes in cmpValue are doubled, and null becomes empty. For colName
					// av_name and cmpValue "O'Hara", the condition is av_name>'O''Hara' ORDER BY
					// av_name, so the first row returned is the smallest value above "O'Hara".
					// colName is inserted as is.
					return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") +  "' ORDER BY " + colName, out nextRecord);
				}
				/// <summary>
				/// get the next item based on the supplied column and value --ASCENDING ORDER
				/// </summary>
				/// <param name="colName">string</param>
				/// <param name="cmpValue">string</param>
				/// <param name="sqlCondition">string</param>
				/// <param name="nextRecord">out refrence to a Attribute_values object</param>
				/// <returns>bool- true on success, false on failure</returns>
				public bool GetNext(String colName, String cmpValue, String sqlCondition, out ClsAttribute_values nextRecord) {
					// sqlCondition is joined with AND and inserted unchanged, so it must be a
					// valid SQL expression supplied by the caller.
					return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") +  "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
				}

				/// <summary>
				/// get the previous item based on the supplied column and value
				/// </summary>
				/// <param name="colName">string</param>
				/// <param name="cmpValue">string</param>
				/// <param name="prevRecord">out refrence to a Attribute_values object</param>
				/// <returns>bool- true on success, false on failure</returns>
				public bool GetPrevious(String colName, String cmpValue, out ClsAttribute_values prevRecord) {
					// The less-than comparison with DESC order makes the first row the largest
					// value below cmpValue. For cmpValue "M", that is the nearest value before
					// "M".
					return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " +  colName + " DESC", out prevRecord);
				}
				/// <summary>
				/// get the previous item based on the supplied column and value
				/// </summary>
				/// <param name="colName">string</param>
				/// <param name="cmpValue">string</param>
				/// <param name="sqlCondition">string</param>
				/// <param name="prevRecord">out refrence to a Attribute_values object</param>
				/// <returns>bool- true on success, false on failure</returns>
				public bool GetPrevious(String colName, String cmpValue, String sqlCondition, out ClsAttribute_values prevRecord) {
					// Same as the three-argument GetPrevious, with sqlCondition joined by AND
					// before the ORDER BY.
					return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " +  colName + " DESC", out prevRecord);
				}


				/// <summary>
				/// get the first item based on the supplied column
				/// </summary>
				/// <param name="colName">string</param>
				/// <param name="firstRecord">out refrence to a Attribute_values object</param>
				/// <returns>bool- true on success, false on failure</returns>
				public bool GetFirst(String colName, out ClsAttribute_values firstRecord) {
					// Set to null first, so a false return from ReadData leaves the caller with
					// null.
					firstRecord = null;
					SqlDataReader dr;
					// This goes through the shared sqlEngine. A read failure returns false without
					// showing or throwing anything.
					if (!sqlEngine.ReadData("SELECT * FROM [Attribute_values] ORDER BY " + colName, out dr)) return false;
					// If the reader-based GetRecord reports failure, the exception thrown here is
					// not caught in this method and reaches the caller. An empty table gives null
					// with true.
					if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
					dr.Close();
					return true;
				}
				/// <summary>
				/// get the first item based on the supplied column
				/// </summary>
				/// <param name="colName">string</param>
				/// <param name="sqlCondition">string</param>
				/// <param name="firstRecord">out refrence to a Attribute_values object</param>
				/// <returns>bool- true on success, false on failure</returns>
				public bool GetFirst(String colName, String sqlCondition, out ClsAttribute_values firstRecord) {
					firstRecord = null;
					SqlDataReader dr;
					// The filter comes first and the ordering is applied to the filtered rows, so
					// the first row is the lowest colName value that satisfies sqlCondition.
					if (!sqlEngine.ReadData("SELECT * FROM [Attribute_values] WHERE " + sqlCondition + " ORDER BY " + colName, out dr)) return false;
					if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
					dr.Close();
					return true;
				}

				/// <summary>
				/// get the last item based on the supplied column
				/// </summary>
				/// <param name="colName">string</param>
				/// <param name="lastRecord">out refrence to a Attribute_values object</param>
				/// <returns>bool- true on success, false on failure</returns>
				public bool GetLast(String colName, out ClsAttribute_values lastRecord) {
					lastRecord = null;
					SqlDataReader dr;
					// Sorting by colName in DESC order makes the first row read the highest value
					// of that column.
					if (!sqlEngine.ReadData("SELECT * FROM [Attribute_values] ORDER BY " + colName + " DESC", out dr)) return false;
					if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
					dr.Close();
					return true;
				}
				/// <summary>
				/// get the last item based on the supplied column
				/// </summary>
				/// <param name="colName">string</param>
				/// <param name="sqlCondition">string</param>
				/// <param name="lastRecord">out refrence to a Attribute_values object</param>
				/// <returns>bool- true on success, false on failure</returns>
				public bool GetLast(String colName, String sqlCondition, out ClsAttribute_values lastRecord) {
					lastRecord = null;
					SqlDataReader dr;
					// The caller's condition is applied before the DESC ordering, so the result is
					// the highest colName value among the matching rows, or null with true when
					// none match.
					if (!sqlEngine.ReadData("SELECT * FROM [Attribute_values] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr)) return false;
					if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
					dr.Close();
					return true;
				}

				#endregion

			} //Attribute_valuesClass
			#endregion

	} //ClsValdaren_db1
} //AlnoVex
