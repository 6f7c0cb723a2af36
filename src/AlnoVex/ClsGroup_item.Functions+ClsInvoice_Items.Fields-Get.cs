// Data Access Classes

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;
namespace AlnoVex {
	/// <summary>Contains data access classes for database db1.</summary>
	public static partial class ClsValdaren_db1 {
		public partial class ClsGroup_item {
			public static partial class Functions {
				///<summary>Gets all Group_item rows</summary>
				public static bool GetAll(out ArrayList Group_itemRecords) {
					Group_itemRecords = new ArrayList();
					ClsGroup_item newGroup_item;
					var strSql = "SELECT * FROM [Group_item]";

					SqlDataReader dr;
					try {
						if(!sqlEngine.ReadData(strSql, out dr))
							throw(new Exception("Error in Get function"));
						while(dr.Read()==true) {
							newGroup_item = new ClsGroup_item();
							if(!Convert.IsDBNull(dr["Gr_Id"]))
								newGroup_item.Gr_Id = Convert.ToInt64(dr["Gr_Id"].ToString());
							else
								newGroup_item.Gr_Id = 0;
							newGroup_item.oldData.Gr_Id = newGroup_item.Gr_Id;

							if(!Convert.IsDBNull(dr["Gri_Id"]))
								newGroup_item.Gri_Id = Convert.ToInt64(dr["Gri_Id"].ToString());
							else
								newGroup_item.Gri_Id = 0;
							newGroup_item.oldData.Gri_Id = newGroup_item.Gri_Id;

							if(!Convert.IsDBNull(dr["Gri_Count"]))
								newGroup_item.Gri_Count = Convert.ToInt32(dr["Gri_Count"].ToString());
							else
								newGroup_item.Gri_Count = 0;
							newGroup_item.oldData.Gri_Count = newGroup_item.Gri_Count;

							newGroup_item.ResetChangesFlags();

							Group_itemRecords.Add(newGroup_item);
						}
						dr.Close();
						return true;
					} catch(Exception ex) {
						if (debugMode)
							MessageBox.Show(ex.Message);
						if (debugExceptionsMode)
							throw(ex); //in debug mode, all exceptions are thrown to the next level		
					}
					return false;
				}
			}
		}


		/// <summary>Represents a record of table Invoice_Items</summary>
		public partial class ClsInvoice_Items {
			#region Default ( Empty ) Class Constructor
			public ClsInvoice_Items() {
			}
			public ClsInvoice_Items(long Ii_Invoice_ID,long Ii_Item_ID) {
				this.Ii_Invoice_ID=Ii_Invoice_ID;
				this.Ii_Item_ID=Ii_Item_ID;
			}
			#endregion

			#region Public Instance Methods

			///<summary>Checks if there are records in other tables that depend on the current record or that the current record depends on</summary>
			public bool DependanciesExist(out bool dependancyExists) {
				dependancyExists=true;
				try {
					foreach(string sql in relationshipChecks) {
						if(!sqlEngine.DataExists(sql, out dependancyExists))
							return false;
						if(dependancyExists==true)
							return true; //test only a single dependancy
					}
					return true;
				} catch(Exception ex) {
					if (debugMode)
						MessageBox.Show(ex.Message);
					if (debugExceptionsMode)
						throw(ex); //in debug mode, all exceptions are thrown to the next level		
				}
				return false;
			}




			public override string ToString() {
				return "Invoice_Items";
			}

			#endregion

			#region Public Instance properties

			/// <summary>Holds the base select query</summary>
			public string BasicQueryString {
				get {
					return basicQueryString;
				}
				set {
					basicQueryString = value;
				}
			}

			public long Ii_Invoice_ID {
				get {
					return df_Ii_Invoice_ID;
				}
				set {
					df_Ii_Invoice_ID = value;
					oldData.Ii_Invoice_ID = value;
					Ii_Invoice_ID_changed=true;
				}
			}
			public long Ii_Item_ID {
				get {
					return df_Ii_Item_ID;
				}
				set {
					df_Ii_Item_ID = value;
					oldData.Ii_Item_ID = value;
					Ii_Item_ID_changed=true;
				}
			}
			public int Ii_Quantity {
				get {
					return df_Ii_Quantity;
				}
				set {
					df_Ii_Quantity = value;
					oldData.Ii_Quantity = value;
					Ii_Quantity_changed=true;
				}
			}
			public double Ii_Price {
				get {
					return df_Ii_Price;
				}
				set {
				 if(oldData.Ii_Price==value) return;
					df_Ii_Price = value;
					oldData.Ii_Price = value;
					Ii_Price_changed=true;
				}
			}
			public Nullable<double>Ii_Discount {
				get {
					return df_Ii_Discount;
				}
				set {
					if(oldData.Ii_Discount==value) return;
					df_Ii_Discount = value;
					oldData.Ii_Discount = value;
					Ii_Discount_changed=true;
				}
			}

			#endregion

			#region Friend methods

			public void ResetChangesFlags() {
				Ii_Invoice_ID_changed=false;
				Ii_Item_ID_changed=false;
				Ii_Quantity_changed=false;
				Ii_Price_changed=false;
				Ii_Discount_changed=false;
			}
			#endregion
			#region Data Access methods

			// - get one row



			/// <summary>gets the next row in the table</summary>
			/// <param name="dr">DataReader to read from</param>
			/// <param name="Invoice_Items">Output variable containing the next row</param>
			/// <returns>True if successful</returns>
			public bool GetRecord(SqlDataReader dr, out ClsInvoice_Items Invoice_Items) {
				Invoice_Items = new ClsInvoice_Items();
				try {
					if (dr.Read()==true)
					{
						if(!Convert.IsDBNull(dr["Ii_Invoice_ID"]))
							Invoice_Items.Ii_Invoice_ID = Convert.ToInt64(dr["Ii_Invoice_ID"].ToString());
						 else
							Invoice_Items.Ii_Invoice_ID = 0; 
						Invoice_Items.oldData.Ii_Invoice_ID = Invoice_Items.Ii_Invoice_ID;

						if(!Convert.IsDBNull(dr["Ii_Item_ID"]))
							Invoice_Items.Ii_Item_ID = Convert.ToInt64(dr["Ii_Item_ID"].ToString());
						 else
							Invoice_Items.Ii_Item_ID = 0; 
						Invoice_Items.oldData.Ii_Item_ID = Invoice_Items.Ii_Item_ID;

						if(!Convert.IsDBNull(dr["Ii_Quantity"]))
							Invoice_Items.Ii_Quantity = Convert.ToInt32(dr["Ii_Quantity"].ToString());
						 else
							Invoice_Items.Ii_Quantity = 0; 
						Invoice_Items.oldData.Ii_Quantity = Invoice_Items.Ii_Quantity;

						if(!Convert.IsDBNull(dr["Ii_Price"]))
							Invoice_Items.Ii_Price = Convert.ToDouble(dr["Ii_Price"].ToString());
						 else
							Invoice_Items.Ii_Price = 0; 
						Invoice_Items.oldData.Ii_Price = Invoice_Items.Ii_Price;

						if(!Convert.IsDBNull(dr["Ii_Discount"]))
							Invoice_Items.Ii_Discount = Convert.ToDouble(dr["Ii_Discount"].ToString());
						 else
							Invoice_Items.Ii_Discount = null; 
						Invoice_Items.oldData.Ii_Discount = Invoice_Items.Ii_Discount;

						Invoice_Items.ResetChangesFlags();
					} else {
						Invoice_Items = null;
					}
					return true;

				} catch(Exception ex) {
					if (debugMode)
						MessageBox.Show(ex.Message);
					if (debugExceptionsMode)
						throw(ex); //in debug mode, all exceptions are thrown to the next level		
				}
				Invoice_Items = null;
				return false;
			}

			/// <summary>gets the first record that satisfies the given filter</summary>
			/// <param name="condition">condition to filter by</param>
			/// <param name="Invoice_Items">Output variable containing the record</param>
			/// <returns>True if successful</returns>
			public bool GetRecord(string condition, out ClsInvoice_Items Invoice_Items) {
				string strSql = "SELECT * FROM [Invoice_Items]";
				strSql+=" WHERE " + condition;
				Invoice_Items = new ClsInvoice_Items();

				SqlDataReader dr;
				try {
					var sqlEng = new SqlEngine(connectionString);
					if(!sqlEng.ReadData( strSql, out dr))
						throw(new Exception("Error in Get function"));

					if (dr.Read()==true)
					{
						if(!Convert.IsDBNull(dr["Ii_Invoice_ID"]))
							Invoice_Items.Ii_Invoice_ID = Convert.ToInt64(dr["Ii_Invoice_ID"].ToString());
						 else
							Invoice_Items.Ii_Invoice_ID = 0; 
						Invoice_Items.oldData.Ii_Invoice_ID = Invoice_Items.Ii_Invoice_ID;

						if(!Convert.IsDBNull(dr["Ii_Item_ID"]))
							Invoice_Items.Ii_Item_ID = Convert.ToInt64(dr["Ii_Item_ID"].ToString());
						 else
							Invoice_Items.Ii_Item_ID = 0; 
						Invoice_Items.oldData.Ii_Item_ID = Invoice_Items.Ii_Item_ID;

						if(!Convert.IsDBNull(dr["Ii_Quantity"]))
							Invoice_Items.Ii_Quantity = Convert.ToInt32(dr["Ii_Quantity"].ToString());
						 else
							Invoice_Items.Ii_Quantity = 0; 
						Invoice_Items.oldData.Ii_Quantity = Invoice_Items.Ii_Quantity;

						if(!Convert.IsDBNull(dr["Ii_Price"]))
							Invoice_Items.Ii_Price = Convert.ToDouble(dr["Ii_Price"].ToString());
						 else
							Invoice_Items.Ii_Price = 0; 
						Invoice_Items.oldData.Ii_Price = Invoice_Items.Ii_Price;

						if(!Convert.IsDBNull(dr["Ii_Discount"]))
							Invoice_Items.Ii_Discount = Convert.ToDouble(dr["Ii_Discount"].ToString());
						 else
							Invoice_Items.Ii_Discount = null; 
						Invoice_Items.oldData.Ii_Discount = Invoice_Items.Ii_Discount;

						Invoice_Items.ResetChangesFlags();
					} else {
						Invoice_Items = null;
					}
						dr.Close();
					return true;

				} catch(Exception ex) {
					if (debugMode)
						MessageBox.Show(ex.Message);
					if (debugExceptionsMode)
						throw(ex); //in debug mode, all exceptions are thrown to the next level		
				}
				Invoice_Items = null;
				return false;
			}

			/// <summary>gets the record by primary key</summary>
			/// <returns>True if successful</returns>
			public bool GetRecord() {
				try {
					string condition = " WHERE ";
					condition+="Ii_Invoice_ID='"+df_Ii_Invoice_ID.ToString()+"' AND ";
					condition+="Ii_Item_ID='"+df_Ii_Item_ID.ToString()+"' AND ";
					condition=condition.Substring(0,condition.Length-5);
					string strSql = "SELECT * FROM [Invoice_Items]"+condition;

					SqlDataReader dr;
					try {
						var sqlEng = new SqlEngine(connectionString);
						if(!sqlEng.ReadData( strSql, out dr))
							throw(new Exception("Error in Get function"));

						if (dr.Read()==true)
						{
							if(!Convert.IsDBNull(dr["Ii_Invoice_ID"]))
								Ii_Invoice_ID = Convert.ToInt64(dr["Ii_Invoice_ID"].ToString());
							 else
							 	Ii_Invoice_ID = 0; 
							oldData.Ii_Invoice_ID = Ii_Invoice_ID;

							if(!Convert.IsDBNull(dr["Ii_Item_ID"]))
								Ii_Item_ID = Convert.ToInt64(dr["Ii_Item_ID"].ToString());
							 else
							 	Ii_Item_ID = 0; 
							oldData.Ii_Item_ID = Ii_Item_ID;

							if(!Convert.IsDBNull(dr["Ii_Quantity"]))
								Ii_Quantity = Convert.ToInt32(dr["Ii_Quantity"].ToString());
							 else
							 	Ii_Quantity = 0; 
							oldData.Ii_Quantity = Ii_Quantity;

							if(!Convert.IsDBNull(dr["Ii_Price"]))
								Ii_Price = Convert.ToDouble(dr["Ii_Price"].ToString());
							 else
							 	Ii_Price = 0; 
							oldData.Ii_Price = Ii_Price;

							if(!Convert.IsDBNull(dr["Ii_Discount"]))
								Ii_Discount = Convert.ToDouble(dr["Ii_Discount"].ToString());
							 else
							 	Ii_Discount = null; 
							oldData.Ii_Discount = Ii_Discount;

							ResetChangesFlags();
						} else {
							dr.Close();
							throw(new Exception("Record not found"));
						}
						dr.Close();
						return true;

					} catch(Exception ex) {
						if (debugMode)
							MessageBox.Show(ex.Message);
						if (debugExceptionsMode)
							throw(ex); //in debug mode, all exceptions are thrown to the next level		
					}
					return false;
				} catch(Exception ex) {
					if (debugMode)
						MessageBox.Show(ex.Message);
					if (debugExceptionsMode)
						throw(ex); //in debug mode, all exceptions are thrown to the next level		
				}
				return false;
			}


			/// <summary>gets the record by primary key</summary>
			/// <param name="Invoice_Items">Output variable that contains the retrieved record</param>
			/// <returns>True if successful</returns>
			public bool GetRecord(out ClsInvoice_Items Invoice_Items) {
				string condition = " WHERE ";
				condition+="Ii_Invoice_ID='"+df_Ii_Invoice_ID.ToString()+"' AND ";
				condition+="Ii_Item_ID='"+df_Ii_Item_ID.ToString()+"' AND ";
				condition=condition.Substring(0,condition.Length-5);

				Invoice_Items = new ClsInvoice_Items(df_Ii_Invoice_ID,df_Ii_Item_ID);
				string strSql = "SELECT * FROM [Invoice_Items]"+condition;

				SqlDataReader dr;
				try {
					var sqlEng = new SqlEngine(connectionString);
					if(!sqlEng.ReadData( strSql, out dr))
						throw(new Exception("Error in Get function"));

					if (dr.Read()==true)
					{
						if(!Convert.IsDBNull(dr["Ii_Invoice_ID"]))
							Invoice_Items.Ii_Invoice_ID = Convert.ToInt64(dr["Ii_Invoice_ID"].ToString());
						 else
							Invoice_Items.Ii_Invoice_ID = 0; 
						Invoice_Items.oldData.Ii_Invoice_ID = Invoice_Items.Ii_Invoice_ID;

						if(!Convert.IsDBNull(dr["Ii_Item_ID"]))
							Invoice_Items.Ii_Item_ID = Convert.ToInt64(dr["Ii_Item_ID"].ToString());
						 else
							Invoice_Items.Ii_Item_ID = 0; 
						Invoice_Items.oldData.Ii_Item_ID = Invoice_Items.Ii_Item_ID;

						if(!Convert.IsDBNull(dr["Ii_Quantity"]))
							Invoice_Items.Ii_Quantity = Convert.ToInt32(dr["Ii_Quantity"].ToString());
						 else
							Invoice_Items.Ii_Quantity = 0; 
						Invoice_Items.oldData.Ii_Quantity = Invoice_Items.Ii_Quantity;

						if(!Convert.IsDBNull(dr["Ii_Price"]))
							Invoice_Items.Ii_Price = Convert.ToDouble(dr["Ii_Price"].ToString());
						 else
							Invoice_Items.Ii_Price = 0; 
						Invoice_Items.oldData.Ii_Price = Invoice_Items.Ii_Price;

						if(!Convert.IsDBNull(dr["Ii_Discount"]))
							Invoice_Items.Ii_Discount = Convert.ToDouble(dr["Ii_Discount"].ToString());
						 else
							Invoice_Items.Ii_Discount = null; 
						Invoice_Items.oldData.Ii_Discount = Invoice_Items.Ii_Discount;

						Invoice_Items.ResetChangesFlags();
					} else {
						Invoice_Items = null;
					}
						dr.Close();
					return true;

				} catch(Exception ex) {
					if (debugMode)
						MessageBox.Show(ex.Message);
					if (debugExceptionsMode)
						throw(ex); //in debug mode, all exceptions are thrown to the next level		
				}
				Invoice_Items = null;
				return false;
			}


			// - get multiple rows

			/// <summary>gets the records by filter</summary>
			/// <param name="condition">condition to filter by</param>
			/// <param name="Invoice_ItemsRecords">Output variable containing the records</param>
			/// <returns>True if successful</returns>
			public bool GetRecords(string condition,out ArrayList Invoice_ItemsRecords) {
				Invoice_ItemsRecords = new ArrayList();
				ClsInvoice_Items newInvoice_Items;
				string strSql = "SELECT * FROM [Invoice_Items]";
				strSql+=" WHERE " + condition;

				SqlDataReader dr;
				try {
					if(!sqlEngine.ReadData(strSql, out dr))
						throw(new Exception("Error in Get function"));
					while(dr.Read()==true) {
						newInvoice_Items = new ClsInvoice_Items();
						if(!Convert.IsDBNull(dr["Ii_Invoice_ID"]))
							newInvoice_Items.Ii_Invoice_ID = Convert.ToInt64(dr["Ii_Invoice_ID"].ToString());
						else
							newInvoice_Items.Ii_Invoice_ID = 0;
						newInvoice_Items.oldData.Ii_Invoice_ID = newInvoice_Items.Ii_Invoice_ID;

						if(!Convert.IsDBNull(dr["Ii_Item_ID"]))
							newInvoice_Items.Ii_Item_ID = Convert.ToInt64(dr["Ii_Item_ID"].ToString());
						else
							newInvoice_Items.Ii_Item_ID = 0;
						newInvoice_Items.oldData.Ii_Item_ID = newInvoice_Items.Ii_Item_ID;

						if(!Convert.IsDBNull(dr["Ii_Quantity"]))
							newInvoice_Items.Ii_Quantity = Convert.ToInt32(dr["Ii_Quantity"].ToString());
						else
							newInvoice_Items.Ii_Quantity = 0;
						newInvoice_Items.oldData.Ii_Quantity = newInvoice_Items.Ii_Quantity;

						if(!Convert.IsDBNull(dr["Ii_Price"]))
							newInvoice_Items.Ii_Price = Convert.ToDouble(dr["Ii_Price"].ToString());
						else
							newInvoice_Items.Ii_Price = 0;
						newInvoice_Items.oldData.Ii_Price = newInvoice_Items.Ii_Price;

						if(!Convert.IsDBNull(dr["Ii_Discount"]))
							newInvoice_Items.Ii_Discount = Convert.ToDouble(dr["Ii_Discount"].ToString());
						else
							newInvoice_Items.Ii_Discount = null;
						newInvoice_Items.oldData.Ii_Discount = newInvoice_Items.Ii_Discount;

						newInvoice_Items.ResetChangesFlags();

						Invoice_ItemsRecords.Add(newInvoice_Items);
					}
						dr.Close();
					return true;
				} catch(Exception ex) {
					if (debugMode)
						MessageBox.Show(ex.Message);
					if (debugExceptionsMode)
						throw(ex); //in debug mode, all exceptions are thrown to the next level		
				}
				return false;
			}


			/// <summary>Gets all Invoice_Items rows</summary>
			public bool GetAll(out ArrayList Invoice_ItemsRecords) {
				Invoice_ItemsRecords = new ArrayList();
				ClsInvoice_Items newInvoice_Items;
				string strSql = "SELECT * FROM [Invoice_Items]";

				SqlDataReader dr;
				try {
					if(!sqlEngine.ReadData(strSql, out dr))
						throw(new Exception("Error in Get function"));
					while(dr.Read()==true) {
						newInvoice_Items = new ClsInvoice_Items();
						if(!Convert.IsDBNull(dr["Ii_Invoice_ID"]))
							newInvoice_Items.Ii_Invoice_ID = Convert.ToInt64(dr["Ii_Invoice_ID"].ToString());
						else
							newInvoice_Items.Ii_Invoice_ID = 0;
						newInvoice_Items.oldData.Ii_Invoice_ID = newInvoice_Items.Ii_Invoice_ID;

						if(!Convert.IsDBNull(dr["Ii_Item_ID"]))
							newInvoice_Items.Ii_Item_ID = Convert.ToInt64(dr["Ii_Item_ID"].ToString());
						else
							newInvoice_Items.Ii_Item_ID = 0;
						newInvoice_Items.oldData.Ii_Item_ID = newInvoice_Items.Ii_Item_ID;

						if(!Convert.IsDBNull(dr["Ii_Quantity"]))
							newInvoice_Items.Ii_Quantity = Convert.ToInt32(dr["Ii_Quantity"].ToString());
						else
							newInvoice_Items.Ii_Quantity = 0;
						newInvoice_Items.oldData.Ii_Quantity = newInvoice_Items.Ii_Quantity;

						if(!Convert.IsDBNull(dr["Ii_Price"]))
							newInvoice_Items.Ii_Price = Convert.ToDouble(dr["Ii_Price"].ToString());
						else
							newInvoice_Items.Ii_Price = 0;
						newInvoice_Items.oldData.Ii_Price = newInvoice_Items.Ii_Price;

						if(!Convert.IsDBNull(dr["Ii_Discount"]))
							newInvoice_Items.Ii_Discount = Convert.ToDouble(dr["Ii_Discount"].ToString());
						else
							newInvoice_Items.Ii_Discount = null;
						newInvoice_Items.oldData.Ii_Discount = newInvoice_Items.Ii_Discount;

						newInvoice_Items.ResetChangesFlags();

						Invoice_ItemsRecords.Add(newInvoice_Items);
					}
						dr.Close();
					return true;
				} catch(Exception ex) {
					if (debugMode)
						MessageBox.Show(ex.Message);
					if (debugExceptionsMode)
						throw(ex); //in debug mode, all exceptions are thrown to the next level		
				}
				return false;
			}

			// - go to near rows
			/// <summary>gets the next row with respect to some field</summary>
			/// <param name="colName">column name used for sorting</param>
			/// <param name="cmpValue">value in this column used to find the next row</param>
			/// <param name="nextRecord">Output variable containing the next record</param>
			/// <returns>True if successful</returns>
			public bool GetNext(string colName, string cmpValue, out ClsInvoice_Items nextRecord) {
				return GetRecord(colName+ ">'" +cmpValue?.Replace("'", "''")+ "' ORDER BY " +colName, out nextRecord);
			}
			
			/// <summary>gets the next row with respect to some field and an SQL filter</summary>
			/// <param name="colName">column name used for sorting</param>
			/// <param name="cmpValue">value in this column used to find the next row</param>
			/// <param name="sqlCondition">SQL Condition to filter rows by</param>
			/// <param name="nextRecord">Output variable containing the next record</param>
			/// <returns>True if successful</returns>
			public bool GetNext(string colName, string cmpValue,string sqlCondition, out ClsInvoice_Items nextRecord) {
				return GetRecord(colName+ ">'" +cmpValue?.Replace("'", "''")+ "' AND " +sqlCondition+" ORDER BY " +colName, out nextRecord);
			}

			/// <summary>gets the previous row with respect to some field</summary>
			/// <param name="colName">column name used for sorting</param>
			/// <param name="cmpValue">value in this column used to find the previous row</param>
			/// <param name="prevRecord">Output variable containing the previous record</param>
			/// <returns>True if successful</returns>
			public bool GetPrevious(string colName, string cmpValue, out ClsInvoice_Items prevRecord) {
				return GetRecord(colName+ "<'" +cmpValue?.Replace("'", "''")+ "' ORDER BY " +colName+ " DESC", out prevRecord);
			}
			
			/// <summary>gets the previous row with respect to some field and an SQL where clause</summary>
			/// <param name="colName">column name used for sorting</param>
			/// <param name="cmpValue">value in this column used to find the previous row</param>
			/// <param name="sqlCondition">SQL Condition to filter rows by</param>
			/// <param name="prevRecord">Output variable containing the previous record</param>
			/// <returns>True if successful</returns>
			public bool GetPrevious(string colName, string cmpValue,string sqlCondition, out ClsInvoice_Items prevRecord) {
				return GetRecord(colName+"<'" +cmpValue?.Replace("'", "''")+ "' AND " +sqlCondition+" ORDER BY " +colName+ " DESC", out prevRecord);
			}

			// seek the first row
			/// <summary>gets the first row ordered by some column</summary>
			/// <param name="colName">column to order by</param>
			/// <param name="firstRecord">Output variable containing the first record</param>
			/// <returns>True if successful</returns>
			public bool GetFirst(string colName, out ClsInvoice_Items firstRecord) {
				firstRecord=null;
				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [Invoice_Items] ORDER BY "+colName, out dr))
					return false;
				else {
					if(!GetRecord(dr, out firstRecord))
						throw(new Exception("Error in Get function"));
						dr.Close();
					return true;
				}
			}
			
			/// <summary>gets the first row with an SQL where clause ordered by some column</summary>
			/// <param name="colName">column to order by</param>
			/// <param name="sqlCondition">SQL Condition to filter rows by</param>
			/// <param name="firstRecord">Output variable containing the first record</param>
			/// <returns>True if successful</returns>
			public bool GetFirst(string colName, string sqlCondition, out ClsInvoice_Items firstRecord) {
				firstRecord=null;
				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [Invoice_Items] WHERE " +sqlCondition+ " ORDER BY "+colName, out dr))
					return false;
				else {
					if(!GetRecord(dr, out firstRecord))
						throw(new Exception("Error in Get function"));
						dr.Close();
					return true;
				}
			}


			// seek the last row
			/// <summary>gets the last row ordered by some column</summary>
			/// <param name="colName">column to order by</param>
			/// <param name="lastRecord">Output variable containing the last record</param>
			/// <returns>True if successful</returns>
			public bool GetLast(string colName, out ClsInvoice_Items lastRecord) {
				lastRecord=null;
				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [Invoice_Items] ORDER BY "+colName+ " DESC", out dr))
					return false;
				else {
					if(!GetRecord(dr, out lastRecord))
						throw(new Exception("Error in Get function"));
						dr.Close();
					return true;
				}
			}

			/// <summary>gets the last row with an SQL where clause ordered by some column</summary>
			/// <param name="colName">column to order by</param>
			/// <param name="sqlCondition">SQL Condition to filter rows by</param>
			/// <param name="lastRecord">Output variable containing the last record</param>
			/// <returns>True if successful</returns>
			public bool GetLast(string colName, string sqlCondition, out ClsInvoice_Items lastRecord) {
				lastRecord=null;
				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [Invoice_Items] WHERE " +sqlCondition+ " ORDER BY "+colName + " DESC", out dr))
					return false;
				else {
					if(!GetRecord(dr, out lastRecord))
						throw(new Exception("Error in Get function"));
						dr.Close();
					return true;
				}
			}

			#endregion

			#region Instance private fields

			//data fields
			private long df_Ii_Invoice_ID;
			private long df_Ii_Item_ID;
			private int df_Ii_Quantity;
			private double df_Ii_Price;
			private Nullable<double> df_Ii_Discount;
			private string basicQueryString="SELECT * FROM [Invoice_Items]";
			public ArrayList relationshipChecks=new ArrayList();

			//changes flags
			private bool Ii_Invoice_ID_changed=false;
			private bool Ii_Item_ID_changed=false;
			private bool Ii_Quantity_changed=false;
			private bool Ii_Price_changed=false;
			private bool Ii_Discount_changed=false;

			//does the value audit flags
			private bool audit_Ii_Invoice_ID=false;
			private bool audit_Ii_Item_ID=false;
			private bool audit_Ii_Quantity=false;
			private bool audit_Ii_Price=false;
			private bool audit_Ii_Discount=false;

			//contains old data
			private OldData oldData = new OldData();
			#endregion
		}
	}
}
