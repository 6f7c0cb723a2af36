/*
 * Loads invoice and item rows from SQL Server into in-memory objects that track which fields have
 * changed since they were loaded. Each loader reads rows through a SqlEngine reader and maps every
 * column into a typed property, turning database nulls into zero, default(DateTime) or null. It
 * then copies each value into the object's oldData snapshot and clears the change flags, so a
 * freshly read object reports no changes. ClsItem's setters update the backing field, the snapshot
 * and a per-field changed flag together. Every loader reports success as a bool; when an exception
 * is caught, debugMode shows its message and debugExceptionsMode rethrows it.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Runtime.Remoting.Contexts;
using GenericDBEngine;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1 
    {
			//Classes Data Definitions.
		public partial class ClsInvoices
		{
			#region Functions
			/// <summary>
			/// Static Functions for addressing the class :ClsInvoices collection .
			/// </summary>
			public static partial class Functions
			{
				/// <summary>
				/// Reads every row of the Invoices table into a new ClsInvoices per row and returns
				/// them in InvoicesRecords, in the order the reader gives them; an empty table
				/// still returns true with an empty list.
				/// </summary>
				public static bool GetAll(out ArrayList InvoicesRecords)
				{
					// The list is created before the try, so the caller always gets a non-null
					// list; if a row fails to convert, the rows added before it stay in the list
					// and the method returns false.
					InvoicesRecords = new ArrayList();
					ClsValdaren_db1.ClsInvoices oInvoices;
					String strSQLString = "SELECT * FROM [Invoices]";
					SqlDataReader dr;

					try
					{
						// This uses the shared ClsValdaren_db1.sqlEngine, whereas the ClsItem
						// loaders below each build their own SqlEngine from connectionString.
						if (!ClsValdaren_db1.sqlEngine.ReadData(strSQLString, out dr))
							throw new Exception("Error in Get function");

						while (dr.Read())
						{
							oInvoices			    = new ClsInvoices();
												        
							// Each column follows the same pattern: a DBNull becomes the type's
							// zero, and any other value goes through ToString and then Convert, so
							// text that will not parse as the target type throws and ends the
							// whole read with false.
							if (!Convert.IsDBNull(dr["In_Invoice_ID"]))
							{
								oInvoices.In_Invoice_ID = Convert.ToInt64(dr["In_Invoice_ID"].ToString());
							} else oInvoices.In_Invoice_ID = 0;

							// The snapshot is set to the value just loaded, so a later comparison
							// against oldData starts from what the database held.
							oInvoices.oldData.In_Invoice_ID = oInvoices.In_Invoice_ID;
												        
							if (!Convert.IsDBNull(dr["In_Branch_Number"]))
							{
								oInvoices.In_Branch_Number = Convert.ToInt64(dr["In_Branch_Number"].ToString());
							} else oInvoices.In_Branch_Number = 0;

							oInvoices.oldData.In_Branch_Number = oInvoices.In_Branch_Number;
												        
							if (!Convert.IsDBNull(dr["In_Number"]))
							{
								oInvoices.In_Number = Convert.ToInt64(dr["In_Number"].ToString());
							} else oInvoices.In_Number = 0;

							oInvoices.oldData.In_Number = oInvoices.In_Number;
												        
							if (!Convert.IsDBNull(dr["In_Serial"]))
							{
								oInvoices.In_Serial = Convert.ToInt64(dr["In_Serial"].ToString());
							} else oInvoices.In_Serial = 0;

							oInvoices.oldData.In_Serial = oInvoices.In_Serial;
												        
							if (!Convert.IsDBNull(dr["In_Customer"]))
							{
								oInvoices.In_Customer = Convert.ToInt64(dr["In_Customer"].ToString());
							} else oInvoices.In_Customer = 0;

							oInvoices.oldData.In_Customer = oInvoices.In_Customer;
												        
							if (!Convert.IsDBNull(dr["In_Date"]))
							{
								// The date goes through its string form, so Convert.ToDateTime
								// parses it with the current culture's date format.
								oInvoices.In_Date = Convert.ToDateTime(dr["In_Date"].ToString());
							} else oInvoices.In_Date = default(DateTime);

							oInvoices.oldData.In_Date = oInvoices.In_Date;
												        
							if (!Convert.IsDBNull(dr["In_Description"]))
							{
								oInvoices.In_Description = Convert.ToString(dr["In_Description"].ToString());
							} else oInvoices.In_Description = null;

							oInvoices.oldData.In_Description = oInvoices.In_Description;
												        
							if (!Convert.IsDBNull(dr["In_Status"]))
							{
								oInvoices.In_Status = Convert.ToInt32(dr["In_Status"].ToString());
							} else oInvoices.In_Status = 0;

							oInvoices.oldData.In_Status = oInvoices.In_Status;
												        
							if (!Convert.IsDBNull(dr["In_Type"]))
							{
								oInvoices.In_Type = Convert.ToInt16(dr["In_Type"].ToString());
							} else oInvoices.In_Type = 0;

							oInvoices.oldData.In_Type = oInvoices.In_Type;

							// Clearing the flags last means none of the assignments above count as
							// user edits.
							oInvoices.ResetChangesFlags();

							InvoicesRecords.Add(oInvoices);
						}
						dr.Close();

						if (InvoicesRecords.Count == 0)
							oInvoices = null;

						return true;
					}
					catch(Exception ex)
					{
						// debugMode and debugExceptionsMode are checked separately, so both can
						// apply: the message box is shown first, and then the exception is
						// rethrown instead of returning false.
						if(debugMode)
							MessageBox.Show(ex.Message);
						if(debugExceptionsMode)
							throw ex;
						return false;
					}
				}
			}
			#endregion
		}


		public partial class ClsItem
		{
			#region Data Definitions
			/// <summary>
			/// Defaults to selecting every row of the item table; it is exposed through
			/// BasicQueryString, while the GetRecord methods below build their own SELECT text.
			/// </summary>
			private string basicQueryString = "SELECT * FROM [item]";
			/// <summary>
			/// Holds SQL query strings that DependanciesExist runs one by one through DataExists;
			/// any query that finds rows means a dependent record exists.
			/// </summary>
			public ArrayList relationshipChecks = new ArrayList();
			#region Property Variables

			/// <summary>
			/// Backing fields for the public properties. Only the property setters and the loaders
			/// write to them, always together with the matching oldData entry.
			/// </summary>
			private Int64 df_item_id;
			private Int64 df_item_type;
			private String df_item_name;
			private Double df_item_cost;
			private Double df_item_price;
			private Double? df_item_dealer_price;
			private Int32 df_item_count;
			private Int64 df_item_supplier;
			private Byte df_item_active;
			private Int64? df_item_image;
			private Byte? df_item_isGroup;
			private Int64? df_item_BarCode;
			private String df_item_Description;
			private Int32 df_item_ReorderPoint;
			private Double df_item_Discount;


			#endregion Property Variables


			#region ChangedProperty Flags

			/// <summary>
			/// Each flag is set by its property's setter and cleared only by ResetChangesFlags,
			/// which every loader calls after filling an object.
			/// </summary>
			bool item_id_changed = false;
			bool item_type_changed = false;
			bool item_name_changed = false;
			bool item_cost_changed = false;
			bool item_price_changed = false;
			bool item_dealer_price_changed = false;
			bool item_count_changed = false;
			bool item_supplier_changed = false;
			bool item_active_changed = false;
			bool item_image_changed = false;
			bool item_isGroup_changed = false;
			bool item_BarCode_changed = false;
			bool item_Description_changed = false;
			bool item_ReorderPoint_changed = false;
			bool item_Discount_changed = false;


			bool audit_item_id = false;
			bool audit_item_type = false;
			bool audit_item_name = false;
			bool audit_item_cost = false;
			bool audit_item_price = false;
			bool audit_item_dealer_price = false;
			bool audit_item_count = false;
			bool audit_item_supplier = false;
			bool audit_item_active = false;
			bool audit_item_image = false;
			bool audit_item_isGroup = false;
			bool audit_item_BarCode = false;
			bool audit_item_Description = false;
			bool audit_item_ReorderPoint = false;
			bool audit_item_Discount = false;

			#endregion ChangedProperty Flags
			
			/// <summary>
			/// Snapshot of the last value assigned to each property. Several setters compare
			/// against it to skip assignments that change nothing.
			/// </summary>
			OldData oldData = new OldData();
			#endregion Data Definitions

			#region Constructors

			public ClsItem()
			{
			}

			/// <summary>
			/// Goes through the item_id setter, so item_id_changed is true on the new object until
			/// ResetChangesFlags is called.
			/// </summary>
			public ClsItem(Int64 item_id)
			{
				this.item_id = item_id;
			}

			#endregion Constructors

            #region IDependant Members

			/// <summary>
			/// Runs each relationship check in list order and stops at the first one that finds
			/// data. It returns false only when DataExists fails or an exception is caught;
			/// otherwise it returns true and dependancyExists carries the answer.
			/// </summary>
			public bool DependanciesExist(out bool dependancyExists)
			{
				// Starts as true, so with an empty relationshipChecks list the loop never runs and
				// the method reports that a dependency exists.
				dependancyExists = true;
				try
                {
                    foreach (string relationshipCheck in this.relationshipChecks)
                    {
                        // DataExists overwrites dependancyExists on every pass, so after a failed
                        // call the out value is whatever that call left in it.
                        if (!ClsValdaren_db1.sqlEngine.DataExists(relationshipCheck, out dependancyExists))
                            return false;

                        if (dependancyExists)
                            return true;

                    }
                    
					// This is reached only when every check ran and found nothing, so
					// dependancyExists holds false from the last DataExists call.
					return true;
				}
				catch(Exception ex)
				{
					if(debugMode)
						MessageBox.Show(ex.Message);
					if(debugExceptionsMode)
						throw ex;
					return false;
				}
			}

			#endregion

			#region ToString Function
			public override string ToString()
			{
				// Returns the fixed table name rather than any field values, so every instance
				// prints the same text.
				return "item";
			}
			#endregion

			#region QueryString
			/// <summary>
			/// Lets callers replace the default query text; nothing in the retrieval methods here
			/// reads it.
			/// </summary>
			public string BasicQueryString
			{
				get
				{
					return this.basicQueryString;
				}
				set
				{
					this.basicQueryString = value;
				}
			}

			#endregion QueryString

			#region Public Properties
			public Int64 item_id
			{
				get
				{
					return df_item_id;
				}
				// This setter has no equality check: every assignment, even of the same value,
				// writes the field and the snapshot and raises item_id_changed. The item_type,
				// item_count, item_supplier, item_active and item_ReorderPoint setters behave the
				// same way.
				set
				{

					df_item_id = value;
					oldData.item_id = value;
					item_id_changed = true;
				}
			}
			public Int64 item_type
			{
				get
				{
					return df_item_type;
				}
				set
				{

					df_item_type = value;
					oldData.item_type = value;
					item_type_changed = true;
				}
			}
			public String item_name
			{
				get
				{
					return df_item_name;
				}
				set
				{
					// The value is stored and the flag raised only when it differs from the
					// snapshot. Example: setting item_name to "A" twice raises the flag once, and
					// after ResetChangesFlags another assignment of "A" leaves the flag false. The
					// cost, price, dealer price, image, isGroup, BarCode, Description and Discount
					// setters work the same way.
					if (oldData.item_name != value)
					{
						df_item_name = value;
						oldData.item_name = value;
					    item_name_changed = true;
					}
				}
			}
			public Double item_cost
			{
				get
				{
					return df_item_cost;
				}
				set
				{
					if (oldData.item_cost != value)
					{
						df_item_cost = value;
						oldData.item_cost = value;
						item_cost_changed = true;
					}
				}
			}
			public Double item_price
			{
				get
				{
					return df_item_price;
				}
				set
				{
					if (oldData.item_price != value)
					{
						df_item_price = value;
						oldData.item_price = value;
						item_price_changed = true;
					}
				}
			}
			public Double? item_dealer_price
			{
				get
				{
					return df_item_dealer_price;
				}
				set
				{
					// The nullable comparison is lifted: null against null counts as equal and is
					// skipped, while null against 5.0 or 5.0 against null counts as a change.
					if (oldData.item_dealer_price != value)
					{
						df_item_dealer_price = value;
						oldData.item_dealer_price = value;
						item_dealer_price_changed = true;
					}
				}
			}
			public Int32 item_count
			{
				get
				{
					return df_item_count;
				}
				// Unlike item_price, assigning the current count again still raises the flag.
				// Example: after a reset, item_count = 7 on an item already holding 7 marks it
				// changed, but item_price = 7 on an item priced 7 does not.
				set
				{
						df_item_count = value;
						oldData.item_count = value;
						item_count_changed = true;
				}
			}
			public Int64 item_supplier
			{
				get
				{
					return df_item_supplier;
				}
				set
				{

					df_item_supplier = value;
					oldData.item_supplier = value;
					item_supplier_changed = true;
				}
			}
			public Byte item_active
			{
				get
				{
					return df_item_active;
				}
				set
				{

					df_item_active = value;
					oldData.item_active = value;
					item_active_changed = true;
				}
			}
			public Int64? item_image
			{
				get
				{
					return df_item_image;
				}
				set
				{
					if (oldData.item_image != value)
					{
						df_item_image = value;
						oldData.item_image = value;
						item_image_changed = true;
					}
				}
			}
			public Byte? item_isGroup
			{
				get
				{
					return df_item_isGroup;
				}
				set
				{
					if (oldData.item_isGroup != value)
					{
						df_item_isGroup = value;
						oldData.item_isGroup = value;
						item_isGroup_changed = true;
					}
				}
			}
			public Int64? item_BarCode
			{
				get
				{
					return df_item_BarCode;
				}
				set
				{
					if (oldData.item_BarCode != value)
					{
						df_item_BarCode = value;
						oldData.item_BarCode = value;
						item_BarCode_changed = true;
					}
				}
			}
			public String item_Description
			{
				get
				{
					return df_item_Description;
				}
				set
				{
					if (oldData.item_Description != value)
					{
						df_item_Description = value;
						oldData.item_Description = value;
						item_Description_changed = true;
					}
				}
			}
			public Int32 item_ReorderPoint
			{
				get
				{
					return df_item_ReorderPoint;
				}
				set
				{
						df_item_ReorderPoint = value;
						oldData.item_ReorderPoint = value;
						item_ReorderPoint_changed = true;
				}
			}
			public Double item_Discount
			{
				get
				{
					return df_item_Discount;
				}
				set
				{
					if (oldData.item_Discount != value)
					{
						df_item_Discount = value;
						oldData.item_Discount = value;
						item_Discount_changed = true;
					}
				}
			}
			#endregion Public Properties

			#region Changes|New
			/// <summary>
			/// Clears every changed flag but leaves the values and the snapshot alone, so the
			/// object then treats its current values as its baseline.
			/// </summary>
			public void ResetChangesFlags()
			{
				item_id_changed = false;
				item_type_changed = false;
				item_name_changed = false;
				item_cost_changed = false;
				item_price_changed = false;
				item_dealer_price_changed = false;
				item_count_changed = false;
				item_supplier_changed = false;
				item_active_changed = false;
				item_image_changed = false;
				item_isGroup_changed = false;
				item_BarCode_changed = false;
				item_Description_changed = false;
				item_ReorderPoint_changed = false;
				item_Discount_changed = false;

			}
			#endregion Changes|New

			#region Retrieving

			/// <summary>
			/// Reads at most one row from a reader the caller opened and positioned. The reader is
			/// not closed here, so closing it stays with the caller, and repeated calls walk
			/// through successive rows.
			/// </summary>
			public bool GetRecord(SqlDataReader dr, out ClsItem item)
			{
				item = new ClsItem();
				try
				{

					// When no row is left, item is set to null and the method still returns true,
					// so callers must test item for null as well as the return value.
					if (dr.Read())
					{
				        if (!Convert.IsDBNull(dr["item_id"]))
						{
							// Assigning through the property also raises the changed flag and
							// updates the snapshot; both are settled by the lines after it.
							item.item_id = Convert.ToInt64(dr["item_id"].ToString());
						} else item.item_id = 0;

						// Re-setting the snapshot here is what matters for the conditional setters
						// that follow, because they compare incoming values with oldData.
						item.oldData.item_id = item.item_id;
				        if (!Convert.IsDBNull(dr["item_type"]))
						{
							item.item_type = Convert.ToInt64(dr["item_type"].ToString());
						} else item.item_type = 0;

						item.oldData.item_type = item.item_type;
				        if (!Convert.IsDBNull(dr["item_name"]))
						{
							item.item_name = Convert.ToString(dr["item_name"].ToString());
						} else item.item_name = null;

						item.oldData.item_name = item.item_name;
				        if (!Convert.IsDBNull(dr["item_cost"]))
						{
							item.item_cost = Convert.ToDouble(dr["item_cost"].ToString());
						} else item.item_cost = 0;

						item.oldData.item_cost = item.item_cost;
				        if (!Convert.IsDBNull(dr["item_price"]))
						{
							item.item_price = Convert.ToDouble(dr["item_price"].ToString());
						} else item.item_price = 0;

						item.oldData.item_price = item.item_price;
				        if (!Convert.IsDBNull(dr["item_dealer_price"]))
						{
							item.item_dealer_price = Convert.ToDouble(dr["item_dealer_price"].ToString());
						} else item.item_dealer_price = default(double?);

						item.oldData.item_dealer_price = item.item_dealer_price;
				        if (!Convert.IsDBNull(dr["item_count"]))
						{
							item.item_count = Convert.ToInt32(dr["item_count"].ToString());
						} else item.item_count = 0;

						item.oldData.item_count = item.item_count;
				        if (!Convert.IsDBNull(dr["item_supplier"]))
						{
							item.item_supplier = Convert.ToInt64(dr["item_supplier"].ToString());
						} else item.item_supplier = 0;

						item.oldData.item_supplier = item.item_supplier;
				        if (!Convert.IsDBNull(dr["item_active"]))
						{
							item.item_active = Convert.ToByte(dr["item_active"].ToString());
						} else item.item_active = 0;

						item.oldData.item_active = item.item_active;
				        if (!Convert.IsDBNull(dr["item_image"]))
						{
							item.item_image = Convert.ToInt64(dr["item_image"].ToString());
						} else item.item_image = default(long?);

						item.oldData.item_image = item.item_image;
				        if (!Convert.IsDBNull(dr["item_isGroup"]))
						{
							item.item_isGroup = Convert.ToByte(dr["item_isGroup"].ToString());
						} else item.item_isGroup = default(byte?);

						item.oldData.item_isGroup = item.item_isGroup;
				        if (!Convert.IsDBNull(dr["item_BarCode"]))
						{
							item.item_BarCode = Convert.ToInt64(dr["item_BarCode"].ToString());
						} else item.item_BarCode = default(long?);

						item.oldData.item_BarCode = item.item_BarCode;
				        if (!Convert.IsDBNull(dr["item_Description"]))
						{
							item.item_Description = Convert.ToString(dr["item_Description"].ToString());
						} else item.item_Description = null;

						item.oldData.item_Description = item.item_Description;
				        if (!Convert.IsDBNull(dr["item_ReorderPoint"]))
						{
							item.item_ReorderPoint = Convert.ToInt32(dr["item_ReorderPoint"].ToString());
						} else item.item_ReorderPoint = 0;

						item.oldData.item_ReorderPoint = item.item_ReorderPoint;
				        if (!Convert.IsDBNull(dr["item_Discount"]))
						{
							item.item_Discount = Convert.ToDouble(dr["item_Discount"].ToString());
						} else item.item_Discount = 0;

						item.oldData.item_Discount = item.item_Discount;
                        // All the flags raised by the assignments above are cleared, so the
                        // returned item reports no pending changes.
                        item.ResetChangesFlags();
					}
					else
						item = null;
					// Returns true for both outcomes: a filled item or, when there was no row, a
					// null item.
					return true;
				}
				catch(Exception ex)
				{
					if(debugMode)
						MessageBox.Show(ex.Message);
					if(debugExceptionsMode)
						throw ex;
					item = null;
					return false;
				}
			}

			/// <summary>
			/// Opens its own SqlEngine, runs SELECT * FROM [item] WHERE plus the given condition,
			/// and maps only the first matching row; further matches are ignored.
			/// </summary>
			public bool GetRecord(string condition, out ClsItem item)
			{
				string strSQLString = "SELECT * FROM [item]";
				// The condition is inserted as raw SQL text with no quoting or parameters, so it
				// must be a complete predicate such as item_id=5.
				strSQLString += " WHERE " + condition;
				item = new ClsItem();
				SqlEngine sqlEngine;
				SqlDataReader dr;
				try
				{
					// A new engine per call means this method does not depend on the shared
					// sqlEngine that GetAll uses.
					sqlEngine = new SqlEngine(ClsValdaren_db1.connectionString);
					if (!sqlEngine.ReadData(strSQLString, out dr))
						throw new Exception("Error in Get function");

					if (dr.Read())
					{
				        if (!Convert.IsDBNull(dr["item_id"]))
						{
							item.item_id = Convert.ToInt64(dr["item_id"].ToString());
						} else item.item_id = 0;

						item.oldData.item_id = item.item_id;
				        if (!Convert.IsDBNull(dr["item_type"]))
						{
							item.item_type = Convert.ToInt64(dr["item_type"].ToString());
						} else item.item_type = 0;

						item.oldData.item_type = item.item_type;
				        if (!Convert.IsDBNull(dr["item_name"]))
						{
							item.item_name = Convert.ToString(dr["item_name"].ToString());
						} else item.item_name = null;

						item.oldData.item_name = item.item_name;
				        if (!Convert.IsDBNull(dr["item_cost"]))
						{
							item.item_cost = Convert.ToDouble(dr["item_cost"].ToString());
						} else item.item_cost = 0;

						item.oldData.item_cost = item.item_cost;
				        if (!Convert.IsDBNull(dr["item_price"]))
						{
							item.item_price = Convert.ToDouble(dr["item_price"].ToString());
						} else item.item_price = 0;

						item.oldData.item_price = item.item_price;
				        if (!Convert.IsDBNull(dr["item_dealer_price"]))
						{
							item.item_dealer_price = Convert.ToDouble(dr["item_dealer_price"].ToString());
						} else item.item_dealer_price = default(double?);

						item.oldData.item_dealer_price = item.item_dealer_price;
				        if (!Convert.IsDBNull(dr["item_count"]))
						{
							item.item_count = Convert.ToInt32(dr["item_count"].ToString());
						} else item.item_count = 0;

						item.oldData.item_count = item.item_count;
				        if (!Convert.IsDBNull(dr["item_supplier"]))
						{
							item.item_supplier = Convert.ToInt64(dr["item_supplier"].ToString());
						} else item.item_supplier = 0;

						item.oldData.item_supplier = item.item_supplier;
				        if (!Convert.IsDBNull(dr["item_active"]))
						{
							item.item_active = Convert.ToByte(dr["item_active"].ToString());
						} else item.item_active = 0;

						item.oldData.item_active = item.item_active;
				        if (!Convert.IsDBNull(dr["item_image"]))
						{
							item.item_image = Convert.ToInt64(dr["item_image"].ToString());
						} else item.item_image = default(long?);

						item.oldData.item_image = item.item_image;
				        if (!Convert.IsDBNull(dr["item_isGroup"]))
						{
							item.item_isGroup = Convert.ToByte(dr["item_isGroup"].ToString());
						} else item.item_isGroup = default(byte?);

						item.oldData.item_isGroup = item.item_isGroup;
				        if (!Convert.IsDBNull(dr["item_BarCode"]))
						{
							item.item_BarCode = Convert.ToInt64(dr["item_BarCode"].ToString());
						} else item.item_BarCode = default(long?);

						item.oldData.item_BarCode = item.item_BarCode;
				        if (!Convert.IsDBNull(dr["item_Description"]))
						{
							item.item_Description = Convert.ToString(dr["item_Description"].ToString());
						} else item.item_Description = null;

						item.oldData.item_Description = item.item_Description;
				        if (!Convert.IsDBNull(dr["item_ReorderPoint"]))
						{
							item.item_ReorderPoint = Convert.ToInt32(dr["item_ReorderPoint"].ToString());
						} else item.item_ReorderPoint = 0;

						item.oldData.item_ReorderPoint = item.item_ReorderPoint;
				        if (!Convert.IsDBNull(dr["item_Discount"]))
						{
							item.item_Discount = Convert.ToDouble(dr["item_Discount"].ToString());
						} else item.item_Discount = 0;

						item.oldData.item_Discount = item.item_Discount;

                        item.ResetChangesFlags();
					}
					else
						item = null;
					// The reader is closed on both the found and not-found paths, but only after
					// the mapping code has finished.
					dr.Close();
					return true;
				}
				catch(Exception ex)
				{
					if(debugMode)
						MessageBox.Show(ex.Message);
					if(debugExceptionsMode)
						throw ex;
					item = null;
					return false;
				}
			}
			/// <summary>
			/// Get a data row by specifing the parameters :item_id;
			/// Sets the Data properties accordingly.
			/// </summary>
			/// <returns>True on success; False otherwise.</returns>

			public bool GetRecord()
			{
				try
				{
					// Loads the row whose item_id equals this object's df_item_id into this same
					// instance, overwriting every property.
					string strCondition = " WHERE ";
					strCondition += "item_id='" + this.df_item_id.ToString() + "' AND ";
					// Cutting the last 5 characters removes the trailing " AND ". Example: with
					// df_item_id 42, " WHERE item_id='42' AND " becomes " WHERE item_id='42'".
					strCondition = strCondition.Substring(0, strCondition.Length - 5);
					string strSQLString = "SELECT * FROM [item]";
					strSQLString += strCondition;
					try
					{
						// As in the condition overload, a private engine is built from
						// connectionString for this single query.
						SqlEngine sqlEngine = new SqlEngine(ClsValdaren_db1.connectionString);
						SqlDataReader dr;
						if (!sqlEngine.ReadData(strSQLString, out dr))
							throw new Exception("Error in Get function");
						if(dr.Read())
						{
					        if (!Convert.IsDBNull(dr["item_id"]))
							{
								// This instance's own setters are used, so each conditional setter
								// compares the database value with this object's current snapshot,
								// and the flags they raise are cleared by ResetChangesFlags below.
								this.item_id = Convert.ToInt64(dr["item_id"].ToString());
							} else this.item_id = 0;

							this.oldData.item_id = this.item_id;
					        if (!Convert.IsDBNull(dr["item_type"]))
							{
								this.item_type = Convert.ToInt64(dr["item_type"].ToString());
							} else this.item_type = 0;

							this.oldData.item_type = this.item_type;
					        if (!Convert.IsDBNull(dr["item_name"]))
							{
								this.item_name = Convert.ToString(dr["item_name"].ToString());
							} else this.item_name = null;

							this.oldData.item_name = this.item_name;
					        if (!Convert.IsDBNull(dr["item_cost"]))
							{
								this.item_cost = Convert.ToDouble(dr["item_cost"].ToString());
							} else this.item_cost = 0;

							this.oldData.item_cost = this.item_cost;
					        if (!Convert.IsDBNull(dr["item_price"]))
							{
								this.item_price = Convert.ToDouble(dr["item_price"].ToString());
							} else this.item_price = 0;

							this.oldData.item_price = this.item_price;
					        if (!Convert.IsDBNull(dr["item_dealer_price"]))
							{
								this.item_dealer_price = Convert.ToDouble(dr["item_dealer_price"].ToString());
							} else this.item_dealer_price = default(double?);

							this.oldData.item_dealer_price = this.item_dealer_price;
					        if (!Convert.IsDBNull(dr["item_count"]))
							{
								this.item_count = Convert.ToInt32(dr["item_count"].ToString());
							} else this.item_count = 0;

							this.oldData.item_count = this.item_count;
					        if (!Convert.IsDBNull(dr["item_supplier"]))
							{
								this.item_supplier = Convert.ToInt64(dr["item_supplier"].ToString());
							} else this.item_supplier = 0;

							this.oldData.item_supplier = this.item_supplier;
					        if (!Convert.IsDBNull(dr["item_active"]))
							{
								this.item_active = Convert.ToByte(dr["item_active"].ToString());
							} else this.item_active = 0;

							this.oldData.item_active = this.item_active;
					        if (!Convert.IsDBNull(dr["item_image"]))
							{
								this.item_image = Convert.ToInt64(dr["item_image"].ToString());
							} else this.item_image = default(long?);

							this.oldData.item_image = this.item_image;
					        if (!Convert.IsDBNull(dr["item_isGroup"]))
							{
								this.item_isGroup = Convert.ToByte(dr["item_isGroup"].ToString());
							} else this.item_isGroup = default(byte?);

							this.oldData.item_isGroup = this.item_isGroup;
					        if (!Convert.IsDBNull(dr["item_BarCode"]))
							{
								this.item_BarCode = Convert.ToInt64(dr["item_BarCode"].ToString());
							} else this.item_BarCode = default(long?);

							this.oldData.item_BarCode = this.item_BarCode;
					        if (!Convert.IsDBNull(dr["item_Description"]))
							{
								this.item_Description = Convert.ToString(dr["item_Description"].ToString());
							} else this.item_Description = null;

							this.oldData.item_Description = this.item_Description;
					        if (!Convert.IsDBNull(dr["item_ReorderPoint"]))
							{
								this.item_ReorderPoint = Convert.ToInt32(dr["item_ReorderPoint"].ToString());
							} else this.item_ReorderPoint = 0;

							this.oldData.item_ReorderPoint = this.item_ReorderPoint;
					        if (!Convert.IsDBNull(dr["item_Discount"]))
							{
								this.item_Discount = Convert.ToDouble(dr["item_Discount"].ToString());
							} else this.item_Discount = 0;

							this.oldData.item_Discount = this.item_Discount;

                            // Once this runs, the object matches the database row and reports no
                            // edits.
                            this.ResetChangesFlags();
						}
						else
						{
							// A missing row is reported as a failure, unlike the out overloads,
							// which return true with a null item; the reader is closed before the
							// exception is thrown.
							dr.Close();
							throw new Exception("Record not found");
						}
						
						dr.Close();
						return true;
					}
					catch(Exception ex)
					{
						// This inner catch returns nothing, so control falls through to the return
						// false below unless debugExceptionsMode rethrows.
						if(debugMode)
							MessageBox.Show(ex.Message);
						if(debugExceptionsMode)
							throw ex;
					}
					// Reached after the inner catch handled a failure, including the
					// record-not-found case.
					return false;
				}
				catch(Exception ex)
				{
					// With debugExceptionsMode on, an exception rethrown by the inner catch lands
					// here, so the message box can appear twice before it is rethrown again.
					if(debugMode)
						MessageBox.Show(ex.Message);
					if(debugExceptionsMode)
						throw ex;
					return false;
				}
			}


			/// <summary>
			/// Looks up the row matching this object's df_item_id, like the parameterless
			/// GetRecord, but fills a new ClsItem returned through item and leaves this instance
			/// unchanged.
			/// </summary>
			public bool GetRecord(out ClsItem item)
			{
					 string strCondition = " WHERE ";
					 strCondition += "item_id='" + this.df_item_id.ToString() + "' AND ";
					 strCondition = strCondition.Substring(0, strCondition.Length - 5);

					 // The id is passed to the constructor, which raises item_id_changed; a found
					 // row clears it through ResetChangesFlags, and a missing row replaces the
					 // object with null.
					 item = new ClsItem(this.df_item_id);
					 string strSQLString = "SELECT * FROM [item]";
					 strSQLString += strCondition;
					 SqlEngine sqlEngine;
					 SqlDataReader dr;
				try
				{
					sqlEngine = new SqlEngine(ClsValdaren_db1.connectionString);
					if (!sqlEngine.ReadData(strSQLString, out dr))
						throw new Exception("Error in Get function");
					if(dr.Read())
					{
						if (!Convert.IsDBNull(dr["item_id"]))
						{
							item.item_id = Convert.ToInt64(dr["item_id"].ToString());
						} else item.item_id = 0;

						item.oldData.item_id = item.item_id;
						if (!Convert.IsDBNull(dr["item_type"]))
						{
							item.item_type = Convert.ToInt64(dr["item_type"].ToString());
						} else item.item_type = 0;

						item.oldData.item_type = item.item_type;
						if (!Convert.IsDBNull(dr["item_name"]))
						{
							item.item_name = Convert.ToString(dr["item_name"].ToString());
						} else item.item_name = null;

						item.oldData.item_name = item.item_name;
						if (!Convert.IsDBNull(dr["item_cost"]))
						{
							item.item_cost = Convert.ToDouble(dr["item_cost"].ToString());
						} else item.item_cost = 0;

						item.oldData.item_cost = item.item_cost;
						if (!Convert.IsDBNull(dr["item_price"]))
						{
							item.item_price = Convert.ToDouble(dr["item_price"].ToString());
						} else item.item_price = 0;

						item.oldData.item_price = item.item_price;
						if (!Convert.IsDBNull(dr["item_dealer_price"]))
						{
							item.item_dealer_price = Convert.ToDouble(dr["item_dealer_price"].ToString());
						} else item.item_dealer_price = default(double?);

						item.oldData.item_dealer_price = item.item_dealer_price;
						if (!Convert.IsDBNull(dr["item_count"]))
						{
							item.item_count = Convert.ToInt32(dr["item_count"].ToString());
						} else item.item_count = 0;

						item.oldData.item_count = item.item_count;
						if (!Convert.IsDBNull(dr["item_supplier"]))
						{
							item.item_supplier = Convert.ToInt64(dr["item_supplier"].ToString());
						} else item.item_supplier = 0;

						item.oldData.item_supplier = item.item_supplier;
						if (!Convert.IsDBNull(dr["item_active"]))
						{
							item.item_active = Convert.ToByte(dr["item_active"].ToString());
						} else item.item_active = 0;

						item.oldData.item_active = item.item_active;
						if (!Convert.IsDBNull(dr["item_image"]))
						{
							item.item_image = Convert.ToInt64(dr["item_image"].ToString());
						} else item.item_image = default(long?);

						item.oldData.item_image = item.item_image;
						if (!Convert.IsDBNull(dr["item_isGroup"]))
						{
							item.item_isGroup = Convert.ToByte(dr["item_isGroup"].ToString());
						} else item.item_isGroup = default(byte?);

						item.oldData.item_isGroup = item.item_isGroup;
						if (!Convert.IsDBNull(dr["item_BarCode"]))
						{
							item.item_BarCode = Convert.ToInt64(dr["item_BarCode"].ToString());
						} else item.item_BarCode = default(long?);

						item.oldData.item_BarCode = item.item_BarCode;
						if (!Convert.IsDBNull(dr["item_Description"]))
						{
							item.item_Description = Convert.ToString(dr["item_Description"].ToString());
						} else item.item_Description = null;

						item.oldData.item_Description = item.item_Description;
						if (!Convert.IsDBNull(dr["item_ReorderPoint"]))
						{
							item.item_ReorderPoint = Convert.ToInt32(dr["item_ReorderPoint"].ToString());
						} else item.item_ReorderPoint = 0;

						item.oldData.item_ReorderPoint = item.item_ReorderPoint;
						if (!Convert.IsDBNull(dr["item_Discount"]))
						{
							item.item_Discount = Convert.ToDouble(dr["item_Discount"].ToString());
						} else item.item_Discount = 0;

						item.oldData.item_Discount = item.item_Discount;

                        item.ResetChangesFlags();
					}
					else
						item = null;
					// A missing row gives a null item and true, so callers tell "not found" from
					// "failed" by the return value.
					dr.Close();
					return true;
				}
				catch(Exception ex)
				{
					if(debugMode)
						MessageBox.Show(ex.Message);
					if(debugExceptionsMode)
						throw ex;
				}
				// Reached only through the catch when no rethrow happens, so a failed read always
				// gives a null item and false.
				item = null;
				return false;
			}

			#endregion Retrieving
		}
    }
}
