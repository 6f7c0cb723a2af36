using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Windows.Forms;

namespace AlnoVex
{
	public static partial class ClsValdaren_db1
	{

		public partial class ClsOrder_items
		{
			/// <summary>
			/// Contains functions related to order items
			/// </summary>
			public static partial class Functions
			{
				/// <summary>
				/// Gets all the order items
				/// </summary>
				/// <param name="order_itemsRecords">All the order items' records</param>
				public static bool GetAll(out ArrayList order_itemsRecords)
				{
					// The list is created before the try block, so callers always get a non-null
					// list. After a failure it may hold the rows read before the error.
					order_itemsRecords = new ArrayList();

					ClsOrder_items order_items;

					string queryString = "SELECT * FROM [order_items]";
					SqlDataReader dr;

					try
					{
						// A failed read goes through the catch below, so the method returns false
						// unless debugExceptionsMode rethrows.
						if (!sqlEngine.ReadData(queryString, out dr)) throw new Exception("Error in Get function");

						while (dr.Read())
						{
							order_items = new ClsOrder_items();

							//set the order_items.ori_order_id

							if (!Convert.IsDBNull(dr["ori_order_id"]))
							{
								// A NULL order id becomes 0, so 0 cannot be told apart from a
								// missing value. Item id, count and price follow the same rule.
								order_items.ori_order_id = Convert.ToInt64(dr["ori_order_id"].ToString());
							}
							else order_items.ori_order_id = 0;

							//set old data object property
							order_items.oldData.ori_order_id = order_items.ori_order_id;

							//set the order_items.ori_item_id

							if (!Convert.IsDBNull(dr["ori_item_id"]))
							{
								order_items.ori_item_id = Convert.ToInt64(dr["ori_item_id"].ToString());
							}
							else order_items.ori_item_id = 0;

							//set old data object property
							order_items.oldData.ori_item_id = order_items.ori_item_id;

							//set the order_items.ori_item_count

							if (!Convert.IsDBNull(dr["ori_item_count"]))
							{
								order_items.ori_item_count = Convert.ToInt32(dr["ori_item_count"].ToString());
							}
							else order_items.ori_item_count = 0;

							//set old data object property
							order_items.oldData.ori_item_count = order_items.ori_item_count;

							//set the order_items.ori_item_price

							if (!Convert.IsDBNull(dr["ori_item_price"]))
							{
								order_items.ori_item_price = Convert.ToDouble(dr["ori_item_price"].ToString());
							}
							else order_items.ori_item_price = 0;

							//set old data object property
							order_items.oldData.ori_item_price = order_items.ori_item_price;

							//set the order_items.ori_item_discount

							if (!Convert.IsDBNull(dr["ori_item_discount"]))
							{
								// A NULL discount stays null rather than 0, so a missing discount
								// can be told apart from a zero one. Cost is handled the same way.
								order_items.ori_item_discount = Convert.ToDouble(dr["ori_item_discount"].ToString());
							}
							else order_items.ori_item_discount = null;

							//set old data object property
							order_items.oldData.ori_item_discount = order_items.ori_item_discount;

							//set the order_items.ori_item_cost

							if (!Convert.IsDBNull(dr["ori_item_cost"]))
							{
								order_items.ori_item_cost = Convert.ToDouble(dr["ori_item_cost"].ToString());
							}
							else order_items.ori_item_cost = null;

							//set old data object property
							order_items.oldData.ori_item_cost = order_items.ori_item_cost;

							//set changes flags to false
							order_items.ResetChangesFlags();


							// oldData already mirrors every field here, so each record starts out
							// unchanged.
							order_itemsRecords.Add(order_items);
						}
						dr.Close();

						return true;
					}
					catch (Exception e)
					{
						if (debugMode) MessageBox.Show(e.Message);
						if (debugExceptionsMode) throw e;
					}
					return false;
				}//GetAll

			}//Functions
		}//ClsOrder_items
	}//ClsValdaren_db1
}//AlnoVex
