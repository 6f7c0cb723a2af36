/*
 * Deletes and updates one row of the [excelproducts] table, located by ep_id, by building T-SQL
 * text from the instance's values. Update runs its statement at once through
 * ClsFenmevik.sqlEngine. DeleteSqlCommands and UpdateSqlCommands run nothing: each appends
 * statement text to a caller-owned transactions list and a matching parameter list to a parameters
 * list at the same index, so the caller can run the queued statements later in order. Both update
 * methods write only columns whose _changed flag is set, then copy the current ep_ values into
 * oldData and call ResetChangesFlags, so the next update covers only later changes. Replication
 * follows the main statement only when ClsFenmevik.replicationActive and the static
 * replicationActive of this class are both true; the static field is shared by every instance.
 * Exceptions become a false return unless ClsFenmevik's debug switches show or rethrow them.
 */
using System;
using System.IO;
using System.Data.Common;
using System.Collections;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Windows.Forms;
/// <summary>
/// ClsFenmevik contains a number of classes and functions that are used through out our projects.
/// </summary>
public static partial class ClsFenmevik
{
	#region ClsExcelproducts
	// *****************************************************
	// * Class: ClsExcelproducts
	// *****************************************************
	/// <summary>
    /// ClsExcelproducts handles all operations relevant to the [excelproducts] table.
    /// </summary>
    /// <remarks>
    /// For an instance of this class to return any meaningful data, you will have to call
	/// any of the table viewing and selecting functions, and then return the values using
	/// the public members: ep_id, ep_Barcode, ep_englishName, ep_price, ep_arabicName, ep_supp_id, ep_Item_Type, ep_product, ep_size, ep_status, ep_Item_id, ep_market, ep_category, ep_brand_en, ep_has_similerproducts, ep_productLine, ep_description, ep_numberOfUnites, ep_isOffer, ep_isBundle, ep_parentID, ep_offer_quantity, ep_disable_pr_inapp
    /// </remarks>
    public partial class ClsExcelproducts
    {

	/// <summary>
    /// ClsFenmevik.ClsExcelproducts.Column_Names contains strings which match the column names in the [excelproducts] table
    /// </summary>
    public static class Column_Names
    {
				/// <summary>
				/// Each property returns text identical to its own name, and all 23 properties here
				/// keep that pattern; renaming a column means changing both the property name and
				/// the returned string.
				/// </summary>
				public static string ep_id {get{return "ep_id";}}
				public static string ep_Barcode {get{return "ep_Barcode";}}
				public static string ep_englishName {get{return "ep_englishName";}}
				public static string ep_price {get{return "ep_price";}}
				public static string ep_arabicName {get{return "ep_arabicName";}}
				public static string ep_supp_id {get{return "ep_supp_id";}}
				public static string ep_Item_Type {get{return "ep_Item_Type";}}
				public static string ep_product {get{return "ep_product";}}
				public static string ep_size {get{return "ep_size";}}
				public static string ep_status {get{return "ep_status";}}
				public static string ep_Item_id {get{return "ep_Item_id";}}
				public static string ep_market {get{return "ep_market";}}
				public static string ep_category {get{return "ep_category";}}
				public static string ep_brand_en {get{return "ep_brand_en";}}
				public static string ep_has_similerproducts {get{return "ep_has_similerproducts";}}
				public static string ep_productLine {get{return "ep_productLine";}}
				public static string ep_description {get{return "ep_description";}}
				public static string ep_numberOfUnites {get{return "ep_numberOfUnites";}}
				public static string ep_isOffer {get{return "ep_isOffer";}}
				public static string ep_isBundle {get{return "ep_isBundle";}}
				public static string ep_parentID {get{return "ep_parentID";}}
				public static string ep_offer_quantity {get{return "ep_offer_quantity";}}
				/// <summary>
				/// The last entry; the property order here matches the field order in OldData and
				/// the column blocks in the update methods.
				/// </summary>
				public static string ep_disable_pr_inapp {get{return "ep_disable_pr_inapp";}}
}
	/// <summary>
    /// OldData class is an exact copy of the original data of a select command to allow applying update only on changed columns.
    /// </summary>
    [Serializable]
    private class OldData
    {
		/// <summary>
		/// ep_id is the only non-nullable field in OldData and starts at 0; every other field
		/// starts null, strings by default and value types explicitly, so a fresh OldData holds no
		/// column values until an update copies them in.
		/// </summary>
		public long ep_id = 0;
		public string ep_Barcode;
		public string ep_englishName;
		/// <summary>
		/// The only double in the set; the update methods format it with InvariantCulture, while
		/// every other numeric column uses plain ToString.
		/// </summary>
		public double? ep_price = null;
		public string ep_arabicName;
		public long? ep_supp_id = null;
		public long? ep_Item_Type = null;
		public long? ep_product = null;
		public int? ep_size = null;
		/// <summary>
		/// The byte? flags (ep_status, ep_has_similerproducts, ep_isOffer, ep_isBundle,
		/// ep_disable_pr_inapp) are written to SQL as decimal digits, so a value of 1 becomes N'1'.
		/// </summary>
		public byte? ep_status = null;
		public long? ep_Item_id = null;
		public int? ep_market = null;
		public int? ep_category = null;
		public string ep_brand_en;
		public byte? ep_has_similerproducts = null;
		public long? ep_productLine = null;
		public string ep_description;
		public short? ep_numberOfUnites = null;
		public byte? ep_isOffer = null;
		public byte? ep_isBundle = null;
		public long? ep_parentID = null;
		public int? ep_offer_quantity = null;
		public byte? ep_disable_pr_inapp = null;
    }
	
	/// <summary>
	/// When enabled == TRUE, auto-replication of Updated data would be enabled. When set to FALSE, auto-replication would be disabled. Default is TRUE
	/// </summary>
	public static bool replicationActive = true;
	
	/// <summary>
    /// DeleteSqlCommands function generates T-Sql statements that needs to be executed to delete the current instance of the ClsExcelproducts class from its table [excelproducts].
    /// </summary>
    public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
        // Nothing is executed here. The statement is appended to transactions, and the caller must
        // run transactions[i] together with parameters[i]. Returns true once the statement is
        // queued, or false if an exception was caught and not rethrown. A null list makes Add
        // throw, and that exception is handled by the catch below.
        try
        {
            // Keyed on the current ep_id value. If ep_id is 7, the text is "DELETE FROM
            // [excelproducts] WHERE ep_id='7' AND ", and the Substring below cuts the last five
            // characters, leaving "... WHERE ep_id='7'".
            string SqlCommand = "DELETE FROM [excelproducts] WHERE ep_id='" + ep_id.ToString() + "' AND ";

            //Remove the last 5 characters from the command text which is: " AND "
            SqlCommand = SqlCommand.Substring(0, SqlCommand.Length - 5);

            // Appending to the caller's list is the only output; the instance's values, oldData
            // and change flags are left untouched by a delete.
            transactions.Add(SqlCommand);
            // The delete takes no parameters, but an empty ArrayList is still added so parameters
            // stays the same length as transactions and index i in one list keeps matching index i
            // in the other.
            parameters.Add(new ArrayList());
            // Replication runs only when both flags are true. The unqualified replicationActive on
            // the next line resolves to ClsExcelproducts.replicationActive, because a nested
            // class's own member is found before the one in the enclosing ClsFenmevik. The
            // replicated command is appended to the same two lists, so it follows the delete in
            // batch order.
            if (ClsFenmevik.replicationActive)
                if (replicationActive)
                    ClsFenmevik.ReplicateSqlCommands(SqlCommand, ref transactions, ref parameters);

            // True only means the statement was queued; no row has been deleted yet.
            return true;
        }
		catch(Exception Ex)
		{ 
			// On failure, debugMode shows the message in a MessageBox and debugExceptionsMode
			// rethrows it; with both off, control falls through to return false.
			if (ClsFenmevik.debugMode)
                MessageBox.Show(Ex.Message);
			if (ClsFenmevik.debugExceptionsMode)
                throw Ex;
        }
		// Reached only when an exception was caught and not rethrown. If the failure came during
		// replication, the delete statement is already in both lists.
		return false;
    }

	/// <summary>
    /// Update() updates an existing instance of the ClsExcelproducts class in its table. Only changed columns will be affected.
    /// </summary>
	public bool Update()
	{
		// Builds one UPDATE from the columns whose _changed flag is true and runs it immediately.
		// Returns true on success or when nothing changed, and false when an exception was caught
		// and not rethrown.
		try
        {
	        string SqlCommand = "UPDATE [excelproducts] SET ";
            SqlParameter NewParameter;
            // Collects one SqlParameter per changed, non-null text column; whether it ends up
            // empty decides which NonQueryCommand and Replicate overloads run below.
            ArrayList list = new ArrayList();
            string ColumnValueStatement = "";

	        ColumnValueStatement = "";

	        //Start building the SqlCommand (The main part of it)
	        if (ep_id_changed == true)
	        {
	        	if (df_ep_id == null)
	        	{
			        // A null df_ value writes the SQL keyword null, not a quoted string, so the
			        // column is set to NULL and no parameter is added.
			        ColumnValueStatement = ColumnValueStatement + "ep_id=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_id=N'" + df_ep_id.ToString() + "',";
	        }
	        
	        
	        // The text columns (ep_Barcode, ep_englishName, ep_arabicName, ep_brand_en and
	        // ep_description) are sent as SqlParameter values. Every numeric column is instead
	        // written into the text as an N'...' literal. Each block runs at most once, so no
	        // parameter name repeats.
	        if (ep_Barcode_changed == true)
	        {
	        	if (df_ep_Barcode == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_Barcode=null,";
                }
                else
                {
                    // The name given to SqlParameter must match the @ep_Barcode placeholder
                    // written two lines below; if they differ, the server reports an undeclared
                    // variable.
                    NewParameter = new SqlParameter("@ep_Barcode", df_ep_Barcode);
                    list.Add(NewParameter);
			        ColumnValueStatement = ColumnValueStatement + "ep_Barcode=@ep_Barcode,";
                }
	        }
	        
	        
	        if (ep_englishName_changed == true)
	        {
	        	if (df_ep_englishName == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_englishName=null,";
                }
                else
                {
                    NewParameter = new SqlParameter("@ep_englishName", df_ep_englishName);
                    list.Add(NewParameter);
			        ColumnValueStatement = ColumnValueStatement + "ep_englishName=@ep_englishName,";
                }
	        }
	        
	        
	        // InvariantCulture keeps the decimal separator a dot: 12.5 becomes N'12.5' even under
	        // a culture that would print 12,5, text that would not convert to 12.5 on the server.
	        if (ep_price_changed == true)
	        {
	        	if (df_ep_price == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_price=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_price=N'" + Convert.ToString(df_ep_price, System.Globalization.CultureInfo.InvariantCulture) + "',";
	        }
	        
	        
	        if (ep_arabicName_changed == true)
	        {
	        	if (df_ep_arabicName == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_arabicName=null,";
                }
                else
                {
                    NewParameter = new SqlParameter("@ep_arabicName", df_ep_arabicName);
                    list.Add(NewParameter);
			        ColumnValueStatement = ColumnValueStatement + "ep_arabicName=@ep_arabicName,";
                }
	        }
	        
	        
	        // Integer columns use the type's own ToString. A df_ep_supp_id of 42 gives
	        // "ep_supp_id=N'42',", and SQL Server converts the quoted text to the column's type on
	        // assignment.
	        if (ep_supp_id_changed == true)
	        {
	        	if (df_ep_supp_id == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_supp_id=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_supp_id=N'" + df_ep_supp_id.ToString() + "',";
	        }
	        
	        
	        if (ep_Item_Type_changed == true)
	        {
	        	if (df_ep_Item_Type == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_Item_Type=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_Item_Type=N'" + df_ep_Item_Type.ToString() + "',";
	        }
	        
	        
	        if (ep_product_changed == true)
	        {
	        	if (df_ep_product == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_product=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_product=N'" + df_ep_product.ToString() + "',";
	        }
	        
	        
	        if (ep_size_changed == true)
	        {
	        	if (df_ep_size == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_size=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_size=N'" + df_ep_size.ToString() + "',";
	        }
	        
	        
	        // Byte values print as plain digits, for example 0 as N'0'; no culture formatting is
	        // involved for integral types here.
	        if (ep_status_changed == true)
	        {
	        	if (df_ep_status == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_status=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_status=N'" + df_ep_status.ToString() + "',";
	        }
	        
	        
	        if (ep_Item_id_changed == true)
	        {
	        	if (df_ep_Item_id == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_Item_id=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_Item_id=N'" + df_ep_Item_id.ToString() + "',";
	        }
	        
	        
	        if (ep_market_changed == true)
	        {
	        	if (df_ep_market == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_market=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_market=N'" + df_ep_market.ToString() + "',";
	        }
	        
	        
	        if (ep_category_changed == true)
	        {
	        	if (df_ep_category == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_category=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_category=N'" + df_ep_category.ToString() + "',";
	        }
	        
	        
	        if (ep_brand_en_changed == true)
	        {
	        	if (df_ep_brand_en == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_brand_en=null,";
                }
                else
                {
                    NewParameter = new SqlParameter("@ep_brand_en", df_ep_brand_en);
                    list.Add(NewParameter);
			        ColumnValueStatement = ColumnValueStatement + "ep_brand_en=@ep_brand_en,";
                }
	        }
	        
	        
	        if (ep_has_similerproducts_changed == true)
	        {
	        	if (df_ep_has_similerproducts == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_has_similerproducts=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_has_similerproducts=N'" + df_ep_has_similerproducts.ToString() + "',";
	        }
	        
	        
	        if (ep_productLine_changed == true)
	        {
	        	if (df_ep_productLine == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_productLine=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_productLine=N'" + df_ep_productLine.ToString() + "',";
	        }
	        
	        
	        if (ep_description_changed == true)
	        {
	        	if (df_ep_description == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_description=null,";
                }
                else
                {
                    NewParameter = new SqlParameter("@ep_description", df_ep_description);
                    list.Add(NewParameter);
			        ColumnValueStatement = ColumnValueStatement + "ep_description=@ep_description,";
                }
	        }
	        
	        
	        // ep_numberOfUnites is short?; it follows the same quoted-literal path as the other
	        // integer columns.
	        if (ep_numberOfUnites_changed == true)
	        {
	        	if (df_ep_numberOfUnites == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_numberOfUnites=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_numberOfUnites=N'" + df_ep_numberOfUnites.ToString() + "',";
	        }
	        
	        
	        if (ep_isOffer_changed == true)
	        {
	        	if (df_ep_isOffer == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_isOffer=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_isOffer=N'" + df_ep_isOffer.ToString() + "',";
	        }
	        
	        
	        if (ep_isBundle_changed == true)
	        {
	        	if (df_ep_isBundle == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_isBundle=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_isBundle=N'" + df_ep_isBundle.ToString() + "',";
	        }
	        
	        
	        if (ep_parentID_changed == true)
	        {
	        	if (df_ep_parentID == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_parentID=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_parentID=N'" + df_ep_parentID.ToString() + "',";
	        }
	        
	        
	        if (ep_offer_quantity_changed == true)
	        {
	        	if (df_ep_offer_quantity == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_offer_quantity=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_offer_quantity=N'" + df_ep_offer_quantity.ToString() + "',";
	        }
	        
	        
	        // Like every block, this one leaves a trailing comma in the pair list, which is
	        // trimmed once after all blocks have run.
	        if (ep_disable_pr_inapp_changed == true)
	        {
	        	if (df_ep_disable_pr_inapp == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_disable_pr_inapp=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_disable_pr_inapp=N'" + df_ep_disable_pr_inapp.ToString() + "',";
	        }
	        
	        // An empty string means no flag was set. The method returns true at once, without
	        // running SQL, copying to oldData, resetting flags or replicating.
	        if (ColumnValueStatement == "")  //Nothing changed, so there is nothing to update.
	            return true;

			// Worked example: if only ep_Barcode and ep_price (12.5) changed, the text is "UPDATE
			// [excelproducts] SET ep_Barcode=@ep_Barcode,ep_price=N'12.5',". After the comma trim
			// and the WHERE clause for a df_ep_id of 7, it reads "... ep_price=N'12.5' WHERE
			// ep_id='7'", with one parameter in list.
			SqlCommand += ColumnValueStatement;
	        
            //Remove the trailing comma from the command.
            if (SqlCommand[SqlCommand.Length - 1] == ',')
                SqlCommand = SqlCommand.Substring(0, SqlCommand.Length - 1);

			// The row is located by df_ep_id. " WHERE ep_id='7' AND " loses its last five
			// characters and becomes " WHERE ep_id='7'", which is appended after the trimmed SET
			// list.
			ColumnValueStatement = " WHERE ";
            ColumnValueStatement = ColumnValueStatement + "ep_id='" + df_ep_id.ToString() + "' AND ";
            //Remove " AND " from the end of the string
            ColumnValueStatement = ColumnValueStatement.Substring(0, ColumnValueStatement.Length - 5);
            SqlCommand += ColumnValueStatement;

            // A false return from NonQueryCommand is turned into an exception, so control jumps to
            // the catch. The oldData copy, the flag reset and replication are then skipped.
            if (list.Count == 0)
            {
                if (ClsFenmevik.sqlEngine.NonQueryCommand(SqlCommand) == false)
                    throw (new Exception("Error in Update function"));
            }
            else
            {
                if (ClsFenmevik.sqlEngine.NonQueryCommand(SqlCommand, list) == false)
                    throw (new Exception("Error in Update function"));
            }

            // Copy new values to old data
            oldData.ep_id = ep_id;
            // Reached only after the statement succeeded. Every ep_ value is copied, changed or
            // not, so oldData mirrors the object as it now stands in the table.
            oldData.ep_Barcode = ep_Barcode;
            oldData.ep_englishName = ep_englishName;
            oldData.ep_price = ep_price;
            oldData.ep_arabicName = ep_arabicName;
            oldData.ep_supp_id = ep_supp_id;
            oldData.ep_Item_Type = ep_Item_Type;
            oldData.ep_product = ep_product;
            oldData.ep_size = ep_size;
            oldData.ep_status = ep_status;
            oldData.ep_Item_id = ep_Item_id;
            oldData.ep_market = ep_market;
            oldData.ep_category = ep_category;
            oldData.ep_brand_en = ep_brand_en;
            oldData.ep_has_similerproducts = ep_has_similerproducts;
            oldData.ep_productLine = ep_productLine;
            oldData.ep_description = ep_description;
            oldData.ep_numberOfUnites = ep_numberOfUnites;
            oldData.ep_isOffer = ep_isOffer;
            oldData.ep_isBundle = ep_isBundle;
            oldData.ep_parentID = ep_parentID;
            oldData.ep_offer_quantity = ep_offer_quantity;
            oldData.ep_disable_pr_inapp = ep_disable_pr_inapp;

            // Reset the change flags
            ResetChangesFlags();

            // Replication sends the exact statement text, plus the same SqlParameter list when one
            // was used, and only after the local update succeeded. If Replicate throws, the row is
            // already updated and the flags are already reset, yet the method can still return
            // false.
            if (ClsFenmevik.replicationActive)
                //Replicate the command
                if (replicationActive)
                    if (list.Count == 0)
                        ClsFenmevik.Replicate(SqlCommand);
                    else
                        ClsFenmevik.Replicate(SqlCommand, list);

           // True here means the UPDATE ran and returned success.
           return true;
        }
		catch(Exception Ex)
		{ 
			// Same failure handling as in DeleteSqlCommands.
			if (ClsFenmevik.debugMode)
                MessageBox.Show(Ex.Message);
			if (ClsFenmevik.debugExceptionsMode)
                throw Ex;
        }

        // False means the update was not confirmed. If the failure came before the oldData copy,
        // the change flags remain set, and a later Update sends the same columns again.
        return false;
	}

	/// <summary>
    /// UpdateSqlCommands generates T-Sql statements that needs to be executed to update the current instance of the ClsExcelproducts class in its table [excelproducts]. Only changed columns will be affected.
    /// </summary>
    public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {    
		// Builds exactly the statement Update would build but queues it on the caller's lists
		// instead of running it. Returns true when queued or when nothing changed.
		try
        {
	        string SqlCommand = "UPDATE [excelproducts] SET ";
            SqlParameter NewParameter;
            // A fresh list per call. This same object is later added to parameters, so the queued
            // statement and its parameters stay paired.
            ArrayList list = new ArrayList();
            string ColumnValueStatement = "";

	        ColumnValueStatement = "";

			//Start building the SqlCommand (The main part of it)
	        if (ep_id_changed == true)
	        {
	        	// Same null handling as in Update: the keyword null goes straight into the text.
	        	if (df_ep_id == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_id=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_id=N'" + df_ep_id.ToString() + "',";
	        }
	        
	        
	        if (ep_Barcode_changed == true)
	        {
	        	if (df_ep_Barcode == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_Barcode=null,";
                }
                else
                {
                    // The SqlParameter object is queued by reference; its value is taken from
                    // df_ep_Barcode now, not when the batch runs.
                    NewParameter = new SqlParameter("@ep_Barcode", df_ep_Barcode);
                    list.Add(NewParameter);
			        ColumnValueStatement = ColumnValueStatement + "ep_Barcode=@ep_Barcode,";
                }
	        }
	        
	        
	        if (ep_englishName_changed == true)
	        {
	        	if (df_ep_englishName == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_englishName=null,";
                }
                else
                {
                    NewParameter = new SqlParameter("@ep_englishName", df_ep_englishName);
                    list.Add(NewParameter);
			        ColumnValueStatement = ColumnValueStatement + "ep_englishName=@ep_englishName,";
                }
	        }
	        
	        
	        if (ep_price_changed == true)
	        {
	        	// Price again goes through InvariantCulture, so the queued text does not depend on
	        	// the culture of the machine that builds it.
	        	if (df_ep_price == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_price=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_price=N'" + Convert.ToString(df_ep_price, System.Globalization.CultureInfo.InvariantCulture) + "',";
	        }
	        
	        
	        if (ep_arabicName_changed == true)
	        {
	        	if (df_ep_arabicName == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_arabicName=null,";
                }
                else
                {
                    NewParameter = new SqlParameter("@ep_arabicName", df_ep_arabicName);
                    list.Add(NewParameter);
			        ColumnValueStatement = ColumnValueStatement + "ep_arabicName=@ep_arabicName,";
                }
	        }
	        
	        
	        // Integer columns are formatted into the text now; later changes to the df_ values do
	        // not alter a statement already queued.
	        if (ep_supp_id_changed == true)
	        {
	        	if (df_ep_supp_id == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_supp_id=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_supp_id=N'" + df_ep_supp_id.ToString() + "',";
	        }
	        
	        
	        if (ep_Item_Type_changed == true)
	        {
	        	if (df_ep_Item_Type == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_Item_Type=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_Item_Type=N'" + df_ep_Item_Type.ToString() + "',";
	        }
	        
	        
	        if (ep_product_changed == true)
	        {
	        	if (df_ep_product == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_product=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_product=N'" + df_ep_product.ToString() + "',";
	        }
	        
	        
	        if (ep_size_changed == true)
	        {
	        	if (df_ep_size == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_size=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_size=N'" + df_ep_size.ToString() + "',";
	        }
	        
	        
	        if (ep_status_changed == true)
	        {
	        	if (df_ep_status == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_status=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_status=N'" + df_ep_status.ToString() + "',";
	        }
	        
	        
	        if (ep_Item_id_changed == true)
	        {
	        	if (df_ep_Item_id == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_Item_id=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_Item_id=N'" + df_ep_Item_id.ToString() + "',";
	        }
	        
	        
	        if (ep_market_changed == true)
	        {
	        	if (df_ep_market == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_market=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_market=N'" + df_ep_market.ToString() + "',";
	        }
	        
	        
	        if (ep_category_changed == true)
	        {
	        	if (df_ep_category == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_category=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_category=N'" + df_ep_category.ToString() + "',";
	        }
	        
	        
	        if (ep_brand_en_changed == true)
	        {
	        	if (df_ep_brand_en == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_brand_en=null,";
                }
                else
                {
                    NewParameter = new SqlParameter("@ep_brand_en", df_ep_brand_en);
                    list.Add(NewParameter);
			        ColumnValueStatement = ColumnValueStatement + "ep_brand_en=@ep_brand_en,";
                }
	        }
	        
	        
	        if (ep_has_similerproducts_changed == true)
	        {
	        	if (df_ep_has_similerproducts == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_has_similerproducts=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_has_similerproducts=N'" + df_ep_has_similerproducts.ToString() + "',";
	        }
	        
	        
	        if (ep_productLine_changed == true)
	        {
	        	if (df_ep_productLine == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_productLine=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_productLine=N'" + df_ep_productLine.ToString() + "',";
	        }
	        
	        
	        if (ep_description_changed == true)
	        {
	        	if (df_ep_description == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_description=null,";
                }
                else
                {
                    NewParameter = new SqlParameter("@ep_description", df_ep_description);
                    list.Add(NewParameter);
			        ColumnValueStatement = ColumnValueStatement + "ep_description=@ep_description,";
                }
	        }
	        
	        
	        if (ep_numberOfUnites_changed == true)
	        {
	        	if (df_ep_numberOfUnites == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_numberOfUnites=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_numberOfUnites=N'" + df_ep_numberOfUnites.ToString() + "',";
	        }
	        
	        
	        if (ep_isOffer_changed == true)
	        {
	        	if (df_ep_isOffer == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_isOffer=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_isOffer=N'" + df_ep_isOffer.ToString() + "',";
	        }
	        
	        
	        if (ep_isBundle_changed == true)
	        {
	        	if (df_ep_isBundle == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_isBundle=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_isBundle=N'" + df_ep_isBundle.ToString() + "',";
	        }
	        
	        
	        if (ep_parentID_changed == true)
	        {
	        	if (df_ep_parentID == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_parentID=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_parentID=N'" + df_ep_parentID.ToString() + "',";
	        }
	        
	        
	        if (ep_offer_quantity_changed == true)
	        {
	        	if (df_ep_offer_quantity == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_offer_quantity=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_offer_quantity=N'" + df_ep_offer_quantity.ToString() + "',";
	        }
	        
	        
	        // Last column block; the trailing comma it leaves is removed after the empty check
	        // below.
	        if (ep_disable_pr_inapp_changed == true)
	        {
	        	if (df_ep_disable_pr_inapp == null)
	        	{
			        ColumnValueStatement = ColumnValueStatement + "ep_disable_pr_inapp=null,";
                }
                else
			        ColumnValueStatement = ColumnValueStatement + "ep_disable_pr_inapp=N'" + df_ep_disable_pr_inapp.ToString() + "',";
	        }
	        	        
	        // Returns true with nothing queued and both lists untouched, so one call does not
	        // always add one entry.
	        if (ColumnValueStatement == "")  //Nothing changed, so there is nothing to update.
	            return true;

			// Up to the end of the WHERE clause, the text is built exactly as in Update, including
			// the comma trim and the five-character cut.
			SqlCommand += ColumnValueStatement;
	        
            //Remove the trailing comma from the command.
            if (SqlCommand[SqlCommand.Length - 1] == ',')
                SqlCommand = SqlCommand.Substring(0, SqlCommand.Length - 1);

			// As in Update, the row is matched on df_ep_id.
			ColumnValueStatement = " WHERE ";
            ColumnValueStatement = ColumnValueStatement + "ep_id='" + df_ep_id.ToString() + "' AND ";
            //Remove " AND " from the end of the string
            ColumnValueStatement = ColumnValueStatement.Substring(0, ColumnValueStatement.Length - 5);
            SqlCommand += ColumnValueStatement;

            // The statement and its list go in at the same index. list is queued even when empty,
            // that is, when only numeric or null values changed.
            transactions.Add(SqlCommand);
            parameters.Add(list);

            // Copy new values to old data
            oldData.ep_id = ep_id;
            // oldData is refreshed and the flags are reset as soon as the statement is queued,
            // before it has run. A second call on the same object queues only columns changed
            // after this one, even if the first batch never runs.
            oldData.ep_Barcode = ep_Barcode;
            oldData.ep_englishName = ep_englishName;
            oldData.ep_price = ep_price;
            oldData.ep_arabicName = ep_arabicName;
            oldData.ep_supp_id = ep_supp_id;
            oldData.ep_Item_Type = ep_Item_Type;
            oldData.ep_product = ep_product;
            oldData.ep_size = ep_size;
            oldData.ep_status = ep_status;
            oldData.ep_Item_id = ep_Item_id;
            oldData.ep_market = ep_market;
            oldData.ep_category = ep_category;
            oldData.ep_brand_en = ep_brand_en;
            oldData.ep_has_similerproducts = ep_has_similerproducts;
            oldData.ep_productLine = ep_productLine;
            oldData.ep_description = ep_description;
            oldData.ep_numberOfUnites = ep_numberOfUnites;
            oldData.ep_isOffer = ep_isOffer;
            oldData.ep_isBundle = ep_isBundle;
            oldData.ep_parentID = ep_parentID;
            oldData.ep_offer_quantity = ep_offer_quantity;
            oldData.ep_disable_pr_inapp = ep_disable_pr_inapp;

            // Reset the change flags
            ResetChangesFlags();

            // Replication entries are appended right after the update, so the batch runs them
            // after it. The overload with a parameter list is used only when a text column added a
            // parameter.
            if (ClsFenmevik.replicationActive)
                //Replicate the command
                if (replicationActive)
                    if (list.Count == 0)
                        ClsFenmevik.ReplicateSqlCommands(SqlCommand,ref transactions, ref parameters);
                    else
                        ClsFenmevik.ReplicateSqlCommands(SqlCommand, list, ref transactions, ref parameters);

            // True means the statement was queued, or that nothing needed updating; nothing has
            // run yet.
            return true;
        }
		catch(Exception Ex)
		{ 
			// Same failure handling as the other two methods.
			if (ClsFenmevik.debugMode)
                MessageBox.Show(Ex.Message);
			if (ClsFenmevik.debugExceptionsMode)
                throw Ex;
        }

        // False means an exception was caught. If it came during replication, the update is
        // already queued and the flags are already reset.
        return false;
	}

    }
	#endregion
}
