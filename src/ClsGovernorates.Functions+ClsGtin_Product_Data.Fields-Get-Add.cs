/*
 * Loads rows of the [Governorates] and [Gtin_Product_Data] tables into objects through SQL
 * readers, and inserts new [Gtin_Product_Data] rows. Each loader runs a SELECT and copies every
 * column into a property, turning DBNull into null (or 0 for gov_Id). It mirrors the value into
 * oldData and then clears the change flags, so a freshly loaded object reports no pending edits.
 * The Gtin_Product_Data setters raise a per-column flag when a value differs from oldData, and Add
 * inserts only the flagged columns. The navigation helpers (GetNext, GetPrevious, GetFirst,
 * GetLast) build ordered queries and keep only the first row returned. Methods with a try block
 * turn exceptions into a false return; debugMode also shows a message box, and debugExceptionsMode
 * rethrows instead.
 */
using System;
using System.Collections;
//Class Governorates
/// <summary>
/// Data of Governorates
/// </summary>
public static partial class ClsFenmevik
{
	public partial class ClsGovernorates
	{
		//Define static operations
		public static partial class Functions
		{
			/// <summary>
			/// Reads every row of [Governorates] into a new list of ClsGovernorates objects.
			/// Returns true on success, including for an empty table, where the list stays empty,
			/// and false when the query or any conversion fails. The list is created before the
			/// try, so on failure the caller still gets a list that is empty or partly filled,
			/// never null.
			/// </summary>
			public static bool GetAll(out ArrayList GovernoratesRecords)
    { GovernoratesRecords = new ArrayList();
    ClsGovernorates temp;

    string SQLstat = null;
    // No WHERE and no ORDER BY, so every row comes back in whatever order the server chooses.
    SQLstat = "SELECT * FROM [Governorates]";

    System.Data.SqlClient.SqlDataReader dr;
    try
    {
    // ReadData reports failure by returning false; turning that into an exception sends it through
    // the same catch as conversion errors.
    if (!sqlEngine.ReadData(SQLstat, out dr)) throw new Exception("Error in Get function");
    while (dr.Read())
    {
        // A new object for each row; reusing one instance would make every list entry point at the
        // same object.
        temp = new ClsGovernorates();
        //Start Reading gov_Id field
        if (!Convert.IsDBNull(dr["gov_Id"]))
        {
            // The value is converted through its text form, so a non-numeric value throws and
            // aborts the whole load, while a NULL column becomes 0 rather than null.
            temp.gov_Id = Convert.ToInt64(dr["gov_Id"].ToString());
        }
        else
        { temp.gov_Id = 0; }
        // Storing the loaded value in oldData gives later change checks a baseline that matches
        // the database.
        temp.oldData.gov_Id = temp.gov_Id;
        //End Reading gov_Id field
        //Start Reading gov_Key field
        if (!Convert.IsDBNull(dr["gov_Key"]))
        {
            // Text columns go through ToString, and a NULL column becomes null rather than an
            // empty string.
            temp.gov_Key = Convert.ToString(dr["gov_Key"].ToString());
        }
        else
        { temp.gov_Key = null; }
        temp.oldData.gov_Key = temp.gov_Key;
        //End Reading gov_Key field
        //Start Reading gov_NameAr field
        if (!Convert.IsDBNull(dr["gov_NameAr"]))
        {
            temp.gov_NameAr = Convert.ToString(dr["gov_NameAr"].ToString());
        }
        else
        { temp.gov_NameAr = null; }
        temp.oldData.gov_NameAr = temp.gov_NameAr;
        //End Reading gov_NameAr field
        //Start Reading gov_NameEn field
        if (!Convert.IsDBNull(dr["gov_NameEn"]))
        {
            temp.gov_NameEn = Convert.ToString(dr["gov_NameEn"].ToString());
        }
        else
        { temp.gov_NameEn = null; }
        temp.oldData.gov_NameEn = temp.gov_NameEn;
        //End Reading gov_NameEn field
        //Start Reading gov_ShortName field
        if (!Convert.IsDBNull(dr["gov_ShortName"]))
        {
            temp.gov_ShortName = Convert.ToString(dr["gov_ShortName"].ToString());
        }
        else
        { temp.gov_ShortName = null; }
        temp.oldData.gov_ShortName = temp.gov_ShortName;
        //End Reading gov_ShortName field
        //Start Reading gov_Status field
        if (!Convert.IsDBNull(dr["gov_Status"]))
        {
            // Convert.ToByte on the text throws for values outside 0 to 255 or for non-numbers; a
            // NULL column leaves gov_Status null.
            temp.gov_Status = Convert.ToByte(dr["gov_Status"].ToString());
        }
        else
        { temp.gov_Status = null; }
        temp.oldData.gov_Status = temp.gov_Status;
        //End Reading gov_Status field
        temp.ResetChangesFlags();
        GovernoratesRecords.Add(temp);
    }
    dr.Close();
    if (GovernoratesRecords.Count == 0) temp = null;
    return true; }
    catch (Exception e)
    {
        // MessageBox.Show is modal, so with debugMode on, the calling thread waits until the box
        // is dismissed.
        if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
        // With debugExceptionsMode on, the caller sees the exception instead of false; throw e
        // restarts the stack trace at this point.
        if (debugExceptionsMode) throw e;
        return false;
    }
    }
		}
	}
}
//Class Gtin_Product_Data
/// <summary>
/// Data of Gtin_Product_Data
/// </summary>
public static partial class ClsFenmevik
{
[Serializable()]
	public partial class ClsGtin_Product_Data
	{
		/// <summary>
		/// Default SELECT text, readable and replaceable through BasicQueryString.
		/// </summary>
		private string basicQueryString = "SELECT * FROM [Gtin_Product_Data]";
		//check if there is a defined relationship
		public ArrayList relationshipChecks = new ArrayList();

		//Flags for new values assigned to fields
		public bool GPD_p_title_ar_changed = false;
		/// <summary>
		/// One flag per column. Each setter raises its flag, Add reads the flags to choose which
		/// columns to insert, and ResetChangesFlags clears them all.
		/// </summary>
		public bool GPD_p_title_eng_changed = false;
		public bool GPD_categ_name_eng_changed = false;
		public bool GPD_market_name_changed = false;
		public bool GPD_img_path_changed = false;
		public bool GPD_p_code_changed = false;
		public bool GPD_p_brand_en_changed = false;
		public bool GPD_p_seller_en_changed = false;


		//internal data fields
		private string df_GPD_p_title_ar;
		/// <summary>
		/// Backing stores for the properties; they are written only inside the setters, which also
		/// keep oldData in step.
		/// </summary>
		private string df_GPD_p_title_eng;
		private string df_GPD_categ_name_eng;
		private string df_GPD_market_name;
		private string df_GPD_img_path;
		private string df_GPD_p_code;
		private string df_GPD_p_brand_en;
		private string df_GPD_p_seller_en;
		/// <summary>
		/// Holds the last value assigned to each property, whether from a load, a setter or Add;
		/// setters compare against it, not against the backing field, to decide whether anything
		/// changed.
		/// </summary>
		private OldData oldData = new OldData();

		/// <summary>
		/// Leaves every field null and every flag false, so calling Add on an untouched instance
		/// inserts nothing.
		/// </summary>
		public ClsGtin_Product_Data()
		{
		}
		/// <summary>
		/// Runs each SQL text in relationshipChecks through sqlEngine.DataExists and stops at the
		/// first one that finds data. The return value says whether the checks ran without error;
		/// the out flag says whether a dependent row was found. Example: with checks A and B, where
		/// A finds nothing and B finds a row, the result is true with dependancyExists true. If A's
		/// call itself fails, the method returns false at once.
		/// </summary>
		public bool DependanciesExist(out  bool dependancyExists)
		{
		    // Starts as true, so with an empty relationshipChecks list the method returns true and
		    // reports a dependency.
		    dependancyExists = true;
		    try
		    {
		        // The foreach casts each element to string; a non-string entry throws
		        // InvalidCastException, which the catch turns into false.
		        foreach (string check in relationshipChecks)
		        {
		            if (!sqlEngine.DataExists(check, out dependancyExists))
		            {
		                return false;
		            }
		            else
		            {
		                if (dependancyExists)
		                    return true;
		            }
		        }
		        // Reached when every check ran without finding data, leaving dependancyExists
		        // false from the last check, or when the list is empty and the flag is still true.
		        return true;
		    }
		    catch (Exception e)
		    {
		        if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
		        if (debugExceptionsMode) throw e;
		        return false;
		    }
		}
		//returns friendly name of the class (i.e. name in functions)
		public override string ToString()
		{
		     return "Gtin_Product_Data"; 
		}
		//queries
		public string BasicQueryString
		{
		    get { return basicQueryString; }
		    // Any text is accepted here without checks.
		    set { basicQueryString = value; }
		}
		//Data fields assingment  standard
		public string GPD_p_title_ar
		{
		    get { return df_GPD_p_title_ar; }
		    set
		    {
		        // Assigning a value equal to oldData's copy does nothing, so reassigning the same
		        // text does not mark the field changed. The comparison is ordinal string equality,
		        // so a change of letter case counts as a change.
		        if (this.oldData.GPD_p_title_ar != value)
		        {
		            df_GPD_p_title_ar = value;
		            // Because the baseline moves with every assignment, setting A, then B, then A
		            // again leaves the flag true and oldData at A; the flag stays up until
		            // ResetChangesFlags clears it.
		            this.oldData.GPD_p_title_ar = value;
		            GPD_p_title_ar_changed = true;
		        }
		    }
		}

		/// <summary>
		/// Same compare, store and flag steps as GPD_p_title_ar, applied to its own backing field
		/// and flag.
		/// </summary>
		public string GPD_p_title_eng
		{
		    get { return df_GPD_p_title_eng; }
		    set
		    {
		        if (this.oldData.GPD_p_title_eng != value)
		        {
		            df_GPD_p_title_eng = value;
		            this.oldData.GPD_p_title_eng = value;
		            GPD_p_title_eng_changed = true;
		        }
		    }
		}

		public string GPD_categ_name_eng
		{
		    get { return df_GPD_categ_name_eng; }
		    set
		    {
		        if (this.oldData.GPD_categ_name_eng != value)
		        {
		            df_GPD_categ_name_eng = value;
		            this.oldData.GPD_categ_name_eng = value;
		            GPD_categ_name_eng_changed = true;
		        }
		    }
		}

		public string GPD_market_name
		{
		    get { return df_GPD_market_name; }
		    set
		    {
		        if (this.oldData.GPD_market_name != value)
		        {
		            df_GPD_market_name = value;
		            this.oldData.GPD_market_name = value;
		            GPD_market_name_changed = true;
		        }
		    }
		}

		public string GPD_img_path
		{
		    get { return df_GPD_img_path; }
		    set
		    {
		        if (this.oldData.GPD_img_path != value)
		        {
		            df_GPD_img_path = value;
		            this.oldData.GPD_img_path = value;
		            GPD_img_path_changed = true;
		        }
		    }
		}

		public string GPD_p_code
		{
		    get { return df_GPD_p_code; }
		    set
		    {
		        if (this.oldData.GPD_p_code != value)
		        {
		            df_GPD_p_code = value;
		            this.oldData.GPD_p_code = value;
		            GPD_p_code_changed = true;
		        }
		    }
		}

		public string GPD_p_brand_en
		{
		    get { return df_GPD_p_brand_en; }
		    set
		    {
		        if (this.oldData.GPD_p_brand_en != value)
		        {
		            df_GPD_p_brand_en = value;
		            this.oldData.GPD_p_brand_en = value;
		            GPD_p_brand_en_changed = true;
		        }
		    }
		}

		public string GPD_p_seller_en
		{
		    get { return df_GPD_p_seller_en; }
		    set
		    {
		        if (this.oldData.GPD_p_seller_en != value)
		        {
		            df_GPD_p_seller_en = value;
		            this.oldData.GPD_p_seller_en = value;
		            GPD_p_seller_en_changed = true;
		        }
		    }
		}

		//Reset changed flags
		public  void ResetChangesFlags()
		{
		    // Clears every per-field flag without touching values or oldData. The loaders call it
		    // after filling an object and Add calls it after a successful insert, so callers then
		    // see no pending changes. Calling it before Add makes Add insert nothing.
		    GPD_p_title_ar_changed = false;
		    GPD_p_title_eng_changed = false;
		    GPD_categ_name_eng_changed = false;
		    GPD_market_name_changed = false;
		    GPD_img_path_changed = false;
		    GPD_p_code_changed = false;
		    GPD_p_brand_en_changed = false;
		    GPD_p_seller_en_changed = false;
		}
		//Read from reader to data fields standard
		public bool GetRecord(System.Data.SqlClient.SqlDataReader dr,out ClsGtin_Product_Data Gtin_Product_Data)
		{
		    // Reads at most one row from a reader that the caller opened and still owns and
		    // closes. Returns true with a filled object when a row is read, true with null when
		    // the reader has no more rows, and false with null on error. GetFirst and GetLast use
		    // it to take the top row of an ordered query.
		    Gtin_Product_Data = new ClsGtin_Product_Data();
		    try
		    {
		// Each call advances the reader by one row, so calling it again on the same reader yields
		// the following row.
		if (dr.Read())
		{
		    //Start Reading GPD_p_title_ar field
		    if (!Convert.IsDBNull(dr["GPD_p_title_ar"]))
		    {
		        // The property setter runs here and raises the column's flag; the flags are
		        // cleared only after all columns are read.
		        Gtin_Product_Data.GPD_p_title_ar = Convert.ToString(dr["GPD_p_title_ar"].ToString());
		    }
		    else
		    { Gtin_Product_Data.GPD_p_title_ar = null; }
		    // Pins oldData to the loaded value, whichever branch above ran.
		    Gtin_Product_Data.oldData.GPD_p_title_ar = Gtin_Product_Data.GPD_p_title_ar;
		    //End Reading GPD_p_title_ar field
		    //Start Reading GPD_p_title_eng field
		    if (!Convert.IsDBNull(dr["GPD_p_title_eng"]))
		    {
		        Gtin_Product_Data.GPD_p_title_eng = Convert.ToString(dr["GPD_p_title_eng"].ToString());
		    }
		    else
		    { Gtin_Product_Data.GPD_p_title_eng = null; }
		    Gtin_Product_Data.oldData.GPD_p_title_eng = Gtin_Product_Data.GPD_p_title_eng;
		    //End Reading GPD_p_title_eng field
		    //Start Reading GPD_categ_name_eng field
		    if (!Convert.IsDBNull(dr["GPD_categ_name_eng"]))
		    {
		        Gtin_Product_Data.GPD_categ_name_eng = Convert.ToString(dr["GPD_categ_name_eng"].ToString());
		    }
		    else
		    { Gtin_Product_Data.GPD_categ_name_eng = null; }
		    Gtin_Product_Data.oldData.GPD_categ_name_eng = Gtin_Product_Data.GPD_categ_name_eng;
		    //End Reading GPD_categ_name_eng field
		    //Start Reading GPD_market_name field
		    if (!Convert.IsDBNull(dr["GPD_market_name"]))
		    {
		        Gtin_Product_Data.GPD_market_name = Convert.ToString(dr["GPD_market_name"].ToString());
		    }
		    else
		    { Gtin_Product_Data.GPD_market_name = null; }
		    Gtin_Product_Data.oldData.GPD_market_name = Gtin_Product_Data.GPD_market_name;
		    //End Reading GPD_market_name field
		    //Start Reading GPD_img_path field
		    if (!Convert.IsDBNull(dr["GPD_img_path"]))
		    {
		        Gtin_Product_Data.GPD_img_path = Convert.ToString(dr["GPD_img_path"].ToString());
		    }
		    else
		    { Gtin_Product_Data.GPD_img_path = null; }
		    Gtin_Product_Data.oldData.GPD_img_path = Gtin_Product_Data.GPD_img_path;
		    //End Reading GPD_img_path field
		    //Start Reading GPD_p_code field
		    if (!Convert.IsDBNull(dr["GPD_p_code"]))
		    {
		        Gtin_Product_Data.GPD_p_code = Convert.ToString(dr["GPD_p_code"].ToString());
		    }
		    else
		    { Gtin_Product_Data.GPD_p_code = null; }
		    Gtin_Product_Data.oldData.GPD_p_code = Gtin_Product_Data.GPD_p_code;
		    //End Reading GPD_p_code field
		    //Start Reading GPD_p_brand_en field
		    if (!Convert.IsDBNull(dr["GPD_p_brand_en"]))
		    {
		        Gtin_Product_Data.GPD_p_brand_en = Convert.ToString(dr["GPD_p_brand_en"].ToString());
		    }
		    else
		    { Gtin_Product_Data.GPD_p_brand_en = null; }
		    Gtin_Product_Data.oldData.GPD_p_brand_en = Gtin_Product_Data.GPD_p_brand_en;
		    //End Reading GPD_p_brand_en field
		    //Start Reading GPD_p_seller_en field
		    if (!Convert.IsDBNull(dr["GPD_p_seller_en"]))
		    {
		        Gtin_Product_Data.GPD_p_seller_en = Convert.ToString(dr["GPD_p_seller_en"].ToString());
		    }
		    else
		    { Gtin_Product_Data.GPD_p_seller_en = null; }
		    Gtin_Product_Data.oldData.GPD_p_seller_en = Gtin_Product_Data.GPD_p_seller_en;
		    //End Reading GPD_p_seller_en field
		    Gtin_Product_Data.ResetChangesFlags();
		}
		else
		    Gtin_Product_Data = null;
		// The found and not-found cases both return true; callers must test the out object for
		// null to tell them apart.
		return true; }
		    catch (Exception e)
		    {
		        if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
		        if (debugExceptionsMode) throw e;
		        // Resetting the out value means a failed read never hands back a half-filled
		        // object.
		        Gtin_Product_Data = null;
		        return false;
		    }
		}
		//read from sources by one condition only
		public bool GetRecord(string condition,out ClsGtin_Product_Data Gtin_Product_Data)
		{
		    // Returns the first row matching condition, which is appended verbatim after WHERE.
		    // The condition is raw SQL text and may end with an ORDER BY, which the navigation
		    // helpers rely on. Example: the condition GPD_p_code='123' gives SELECT * FROM
		    // [Gtin_Product_Data] WHERE GPD_p_code='123'. Quotes inside literals must already be
		    // doubled by the caller.
		    string SQLstat = "SELECT * FROM [Gtin_Product_Data]";
		    SQLstat += " WHERE " + condition;

		    Gtin_Product_Data = new ClsGtin_Product_Data();
		    System.Data.SqlClient.SqlDataReader dr;
		    try
		    {
		        // Unlike the other loaders, which use the shared sqlEngine, this overload builds a
		        // separate SqlEngine from connectionString.
		        var engine = new GenericDBEngine.SqlEngine(connectionString);
		        if (!engine.ReadData(SQLstat, out dr)) throw new Exception("Error in Get function");
		        // Only the first row is read even when several match; the ordering inside the
		        // condition decides which one that is.
		        if (dr.Read())
		        {
		            //Start Reading GPD_p_title_ar field
		            if (!Convert.IsDBNull(dr["GPD_p_title_ar"]))
		            {
		                Gtin_Product_Data.GPD_p_title_ar = Convert.ToString(dr["GPD_p_title_ar"].ToString());
		            }
		            else
		            { Gtin_Product_Data.GPD_p_title_ar = null; }
		            Gtin_Product_Data.oldData.GPD_p_title_ar = Gtin_Product_Data.GPD_p_title_ar;
		            //End Reading GPD_p_title_ar field
		            //Start Reading GPD_p_title_eng field
		            if (!Convert.IsDBNull(dr["GPD_p_title_eng"]))
		            {
		                Gtin_Product_Data.GPD_p_title_eng = Convert.ToString(dr["GPD_p_title_eng"].ToString());
		            }
		            else
		            { Gtin_Product_Data.GPD_p_title_eng = null; }
		            Gtin_Product_Data.oldData.GPD_p_title_eng = Gtin_Product_Data.GPD_p_title_eng;
		            //End Reading GPD_p_title_eng field
		            //Start Reading GPD_categ_name_eng field
		            if (!Convert.IsDBNull(dr["GPD_categ_name_eng"]))
		            {
		                Gtin_Product_Data.GPD_categ_name_eng = Convert.ToString(dr["GPD_categ_name_eng"].ToString());
		            }
		            else
		            { Gtin_Product_Data.GPD_categ_name_eng = null; }
		            Gtin_Product_Data.oldData.GPD_categ_name_eng = Gtin_Product_Data.GPD_categ_name_eng;
		            //End Reading GPD_categ_name_eng field
		            //Start Reading GPD_market_name field
		            if (!Convert.IsDBNull(dr["GPD_market_name"]))
		            {
		                Gtin_Product_Data.GPD_market_name = Convert.ToString(dr["GPD_market_name"].ToString());
		            }
		            else
		            { Gtin_Product_Data.GPD_market_name = null; }
		            Gtin_Product_Data.oldData.GPD_market_name = Gtin_Product_Data.GPD_market_name;
		            //End Reading GPD_market_name field
		            //Start Reading GPD_img_path field
		            if (!Convert.IsDBNull(dr["GPD_img_path"]))
		            {
		                Gtin_Product_Data.GPD_img_path = Convert.ToString(dr["GPD_img_path"].ToString());
		            }
		            else
		            { Gtin_Product_Data.GPD_img_path = null; }
		            Gtin_Product_Data.oldData.GPD_img_path = Gtin_Product_Data.GPD_img_path;
		            //End Reading GPD_img_path field
		            //Start Reading GPD_p_code field
		            if (!Convert.IsDBNull(dr["GPD_p_code"]))
		            {
		                Gtin_Product_Data.GPD_p_code = Convert.ToString(dr["GPD_p_code"].ToString());
		            }
		            else
		            { Gtin_Product_Data.GPD_p_code = null; }
		            Gtin_Product_Data.oldData.GPD_p_code = Gtin_Product_Data.GPD_p_code;
		            //End Reading GPD_p_code field
		            //Start Reading GPD_p_brand_en field
		            if (!Convert.IsDBNull(dr["GPD_p_brand_en"]))
		            {
		                Gtin_Product_Data.GPD_p_brand_en = Convert.ToString(dr["GPD_p_brand_en"].ToString());
		            }
		            else
		            { Gtin_Product_Data.GPD_p_brand_en = null; }
		            Gtin_Product_Data.oldData.GPD_p_brand_en = Gtin_Product_Data.GPD_p_brand_en;
		            //End Reading GPD_p_brand_en field
		            //Start Reading GPD_p_seller_en field
		            if (!Convert.IsDBNull(dr["GPD_p_seller_en"]))
		            {
		                Gtin_Product_Data.GPD_p_seller_en = Convert.ToString(dr["GPD_p_seller_en"].ToString());
		            }
		            else
		            { Gtin_Product_Data.GPD_p_seller_en = null; }
		            Gtin_Product_Data.oldData.GPD_p_seller_en = Gtin_Product_Data.GPD_p_seller_en;
		            //End Reading GPD_p_seller_en field
		            Gtin_Product_Data.ResetChangesFlags();
		        }
		        else
		            Gtin_Product_Data = null;
		        // Closed on both the found and the empty paths before returning true.
		        dr.Close();
		        return true;
		    }
		    catch (Exception e)
		    {
		        if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
		        if (debugExceptionsMode) throw e;
		        Gtin_Product_Data = null;
		        return false;
		    }
		}
		
		//Fetching Data
		public  bool GetRecords(string condition, out ArrayList Gtin_Product_DataRecords)
		{
		    // Returns every row matching condition, in the order given by any ORDER BY inside it,
		    // and true with an empty list when nothing matches. Because condition follows WHERE
		    // verbatim, an empty string leaves a query ending in WHERE, which SQL Server rejects,
		    // so the call fails.
		    Gtin_Product_DataRecords = new ArrayList();
		    ClsGtin_Product_Data temp;
		    
		    string SQLstat = "SELECT * FROM [Gtin_Product_Data]";
		    SQLstat += " WHERE " + condition;
		    
		    System.Data.SqlClient.SqlDataReader dr;
		    try
		    {
		        // Uses the shared sqlEngine, unlike GetRecord with a condition, which opens its
		        // own engine.
		        if (!sqlEngine.ReadData(SQLstat, out dr)) throw new Exception("Error in Get function");
		        while (dr.Read())
		        {
		            temp = new ClsGtin_Product_Data();
		            //Start Reading GPD_p_title_ar field
		            if (!Convert.IsDBNull(dr["GPD_p_title_ar"]))
		            {
		                temp.GPD_p_title_ar = Convert.ToString(dr["GPD_p_title_ar"].ToString());
		            }
		            else
		            { temp.GPD_p_title_ar = null; }
		            temp.oldData.GPD_p_title_ar = temp.GPD_p_title_ar;
		            //End Reading GPD_p_title_ar field
		            //Start Reading GPD_p_title_eng field
		            if (!Convert.IsDBNull(dr["GPD_p_title_eng"]))
		            {
		                temp.GPD_p_title_eng = Convert.ToString(dr["GPD_p_title_eng"].ToString());
		            }
		            else
		            { temp.GPD_p_title_eng = null; }
		            temp.oldData.GPD_p_title_eng = temp.GPD_p_title_eng;
		            //End Reading GPD_p_title_eng field
		            //Start Reading GPD_categ_name_eng field
		            if (!Convert.IsDBNull(dr["GPD_categ_name_eng"]))
		            {
		                temp.GPD_categ_name_eng = Convert.ToString(dr["GPD_categ_name_eng"].ToString());
		            }
		            else
		            { temp.GPD_categ_name_eng = null; }
		            temp.oldData.GPD_categ_name_eng = temp.GPD_categ_name_eng;
		            //End Reading GPD_categ_name_eng field
		            //Start Reading GPD_market_name field
		            if (!Convert.IsDBNull(dr["GPD_market_name"]))
		            {
		                temp.GPD_market_name = Convert.ToString(dr["GPD_market_name"].ToString());
		            }
		            else
		            { temp.GPD_market_name = null; }
		            temp.oldData.GPD_market_name = temp.GPD_market_name;
		            //End Reading GPD_market_name field
		            //Start Reading GPD_img_path field
		            if (!Convert.IsDBNull(dr["GPD_img_path"]))
		            {
		                temp.GPD_img_path = Convert.ToString(dr["GPD_img_path"].ToString());
		            }
		            else
		            { temp.GPD_img_path = null; }
		            temp.oldData.GPD_img_path = temp.GPD_img_path;
		            //End Reading GPD_img_path field
		            //Start Reading GPD_p_code field
		            if (!Convert.IsDBNull(dr["GPD_p_code"]))
		            {
		                temp.GPD_p_code = Convert.ToString(dr["GPD_p_code"].ToString());
		            }
		            else
		            { temp.GPD_p_code = null; }
		            temp.oldData.GPD_p_code = temp.GPD_p_code;
		            //End Reading GPD_p_code field
		            //Start Reading GPD_p_brand_en field
		            if (!Convert.IsDBNull(dr["GPD_p_brand_en"]))
		            {
		                temp.GPD_p_brand_en = Convert.ToString(dr["GPD_p_brand_en"].ToString());
		            }
		            else
		            { temp.GPD_p_brand_en = null; }
		            temp.oldData.GPD_p_brand_en = temp.GPD_p_brand_en;
		            //End Reading GPD_p_brand_en field
		            //Start Reading GPD_p_seller_en field
		            if (!Convert.IsDBNull(dr["GPD_p_seller_en"]))
		            {
		                temp.GPD_p_seller_en = Convert.ToString(dr["GPD_p_seller_en"].ToString());
		            }
		            else
		            { temp.GPD_p_seller_en = null; }
		            temp.oldData.GPD_p_seller_en = temp.GPD_p_seller_en;
		            //End Reading GPD_p_seller_en field
		            temp.ResetChangesFlags();
		            // Each row becomes its own object, so changing one list entry does not affect
		            // the others.
		            Gtin_Product_DataRecords.Add(temp);
		        }
		        dr.Close();
		        return true;
		    }
		    catch (Exception e)
		    {
		        if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
		        if (debugExceptionsMode) throw e;
		        return false;
		    }
		}
		/// <summary>
		/// Unfiltered form of GetRecords that returns every row of [Gtin_Product_Data]. With no
		/// ORDER BY, the row order is whatever the server returns.
		/// </summary>
		public  bool GetAll(out ArrayList Gtin_Product_DataRecords)
		{
		    Gtin_Product_DataRecords = new ArrayList();
		    ClsGtin_Product_Data temp;

		    string SQLstat = null;
		    SQLstat = "SELECT * FROM [Gtin_Product_Data]";

		    System.Data.SqlClient.SqlDataReader dr;
		    try
		    {
		    if (!sqlEngine.ReadData(SQLstat, out dr)) throw new Exception("Error in Get function");
		    while (dr.Read())
		    {
		        temp = new ClsGtin_Product_Data();
		        //Start Reading GPD_p_title_ar field
		        if (!Convert.IsDBNull(dr["GPD_p_title_ar"]))
		        {
		            temp.GPD_p_title_ar = Convert.ToString(dr["GPD_p_title_ar"].ToString());
		        }
		        else
		        { temp.GPD_p_title_ar = null; }
		        temp.oldData.GPD_p_title_ar = temp.GPD_p_title_ar;
		        //End Reading GPD_p_title_ar field
		        //Start Reading GPD_p_title_eng field
		        if (!Convert.IsDBNull(dr["GPD_p_title_eng"]))
		        {
		            temp.GPD_p_title_eng = Convert.ToString(dr["GPD_p_title_eng"].ToString());
		        }
		        else
		        { temp.GPD_p_title_eng = null; }
		        temp.oldData.GPD_p_title_eng = temp.GPD_p_title_eng;
		        //End Reading GPD_p_title_eng field
		        //Start Reading GPD_categ_name_eng field
		        if (!Convert.IsDBNull(dr["GPD_categ_name_eng"]))
		        {
		            temp.GPD_categ_name_eng = Convert.ToString(dr["GPD_categ_name_eng"].ToString());
		        }
		        else
		        { temp.GPD_categ_name_eng = null; }
		        temp.oldData.GPD_categ_name_eng = temp.GPD_categ_name_eng;
		        //End Reading GPD_categ_name_eng field
		        //Start Reading GPD_market_name field
		        if (!Convert.IsDBNull(dr["GPD_market_name"]))
		        {
		            temp.GPD_market_name = Convert.ToString(dr["GPD_market_name"].ToString());
		        }
		        else
		        { temp.GPD_market_name = null; }
		        temp.oldData.GPD_market_name = temp.GPD_market_name;
		        //End Reading GPD_market_name field
		        //Start Reading GPD_img_path field
		        if (!Convert.IsDBNull(dr["GPD_img_path"]))
		        {
		            temp.GPD_img_path = Convert.ToString(dr["GPD_img_path"].ToString());
		        }
		        else
		        { temp.GPD_img_path = null; }
		        temp.oldData.GPD_img_path = temp.GPD_img_path;
		        //End Reading GPD_img_path field
		        //Start Reading GPD_p_code field
		        if (!Convert.IsDBNull(dr["GPD_p_code"]))
		        {
		            temp.GPD_p_code = Convert.ToString(dr["GPD_p_code"].ToString());
		        }
		        else
		        { temp.GPD_p_code = null; }
		        temp.oldData.GPD_p_code = temp.GPD_p_code;
		        //End Reading GPD_p_code field
		        //Start Reading GPD_p_brand_en field
		        if (!Convert.IsDBNull(dr["GPD_p_brand_en"]))
		        {
		            temp.GPD_p_brand_en = Convert.ToString(dr["GPD_p_brand_en"].ToString());
		        }
		        else
		        { temp.GPD_p_brand_en = null; }
		        temp.oldData.GPD_p_brand_en = temp.GPD_p_brand_en;
		        //End Reading GPD_p_brand_en field
		        //Start Reading GPD_p_seller_en field
		        if (!Convert.IsDBNull(dr["GPD_p_seller_en"]))
		        {
		            temp.GPD_p_seller_en = Convert.ToString(dr["GPD_p_seller_en"].ToString());
		        }
		        else
		        { temp.GPD_p_seller_en = null; }
		        temp.oldData.GPD_p_seller_en = temp.GPD_p_seller_en;
		        //End Reading GPD_p_seller_en field
		        temp.ResetChangesFlags();
		        Gtin_Product_DataRecords.Add(temp);
		    }
		    dr.Close();
		    if (Gtin_Product_DataRecords.Count == 0) temp = null;
		    return true; }
		    catch (Exception e)
		    {
		        if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
		        if (debugExceptionsMode) throw e;
		        return false;
		    }
		}
		/// <summary>
		/// Finds the row that follows cmpValue when sorted by colName, by asking GetRecord for the
		/// first row where colName is greater than cmpValue, in ascending order. Example: colName
		/// GPD_p_code with cmpValue O'Neil builds GPD_p_code&gt;'O''Neil' ORDER BY GPD_p_code.
		/// cmpValue is quoted as text with its quotes doubled, and a null cmpValue compares against
		/// the empty string. colName is inserted as is, and the out value is null when nothing
		/// follows.
		/// </summary>
		public bool GetNext(String colName, String cmpValue,out ClsGtin_Product_Data nextRecord)
		{
		    return GetRecord(colName + ">'" +
		        (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " +
		        colName , out nextRecord);
		}
		/// <summary>
		/// Same as the two-argument GetNext, but ANDs sqlCondition into the filter. Because AND
		/// binds tighter than OR, a sqlCondition containing OR needs its own parentheses to keep
		/// the greater-than test applied to every row.
		/// </summary>
		public bool GetNext(String colName, String cmpValue, String sqlCondition, out ClsGtin_Product_Data nextRecord)
		{
		    return GetRecord(colName + ">'" +
		        (cmpValue ?? "").Replace("'", "''") + "' AND " +
		        sqlCondition + " ORDER BY " +
		        colName , out nextRecord);
		}
		/// <summary>
		/// Mirror of GetNext that uses less-than and a descending sort, so the first row read holds
		/// the nearest smaller value. Example: with values A, B and C and a cmpValue of C, it
		/// returns the row with B.
		/// </summary>
		public bool GetPrevious(String colName, String cmpValue, out ClsGtin_Product_Data prevRecord)
		{
		    return GetRecord(colName + "<'" +
		        (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " +
		        colName + " DESC", out prevRecord);
		}
		/// <summary>
		/// Filtered GetPrevious; sqlCondition is ANDed in verbatim, with the same OR precedence
		/// rule as the filtered GetNext.
		/// </summary>
		public bool GetPrevious(String colName, String cmpValue, String sqlCondition, out ClsGtin_Product_Data prevRecord)
		{
		    return GetRecord(colName + "<'" +
		        (cmpValue ?? "").Replace("'", "''") + "' AND " +
		        sqlCondition + " ORDER BY " +
		        colName + " DESC", out prevRecord);
		}
		/// <summary>
		/// Returns the row with the smallest colName value by opening an ordered reader on the
		/// shared sqlEngine and passing it to GetRecord. A failed ReadData gives false with a null
		/// out value, and an empty table gives true with null. This method has no catch, so the
		/// exception raised when GetRecord fails reaches the caller instead of becoming false.
		/// </summary>
		public  bool GetFirst(String colName, out ClsGtin_Product_Data firstRecord)
		{
		    firstRecord = null;
		    System.Data.SqlClient.SqlDataReader dr;
		    if (!sqlEngine.ReadData(
		        "SELECT * FROM [Gtin_Product_Data] ORDER BY " + colName, out dr))
		        return false;
		    else
		    {
		        // GetRecord reads only the top row of the ordered result.
		        if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
		        // This method opened the reader, so it closes it once GetRecord has taken the row.
		        dr.Close();
		        return true;
		    }
		}
		/// <summary>
		/// Filtered GetFirst: sqlCondition goes verbatim after WHERE, followed by the ascending
		/// ORDER BY.
		/// </summary>
		public  bool GetFirst(String colName, String sqlCondition, out ClsGtin_Product_Data firstRecord)
		{
		    firstRecord = null;
		    System.Data.SqlClient.SqlDataReader dr;
		    if (!sqlEngine.ReadData(
		        "SELECT * FROM [Gtin_Product_Data] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
		        return false;
		    else
		    {
		        if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
		        dr.Close();
		        return true;
		    }
		}
		/// <summary>
		/// Same as GetFirst with a descending sort, so the first row read holds the largest colName
		/// value; among equal values, the server decides which row comes first.
		/// </summary>
		public  bool GetLast(String colName, out ClsGtin_Product_Data lastRecord)
		{
		    lastRecord = null;
		    System.Data.SqlClient.SqlDataReader dr;
		    if (!sqlEngine.ReadData(
		        "SELECT * FROM [Gtin_Product_Data] ORDER BY " + colName + " DESC", out dr))
		        return false;
		    else
		    {
		        if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
		        dr.Close();
		        return true;
		    }
		}
		/// <summary>
		/// Filtered GetLast: sqlCondition goes after WHERE, then the descending ORDER BY.
		/// </summary>
		public  bool GetLast(String colName, String sqlCondition, out ClsGtin_Product_Data lastRecord)
		{
		    lastRecord = null;
		    System.Data.SqlClient.SqlDataReader dr;
		    if (!sqlEngine.ReadData(
		        "SELECT * FROM [Gtin_Product_Data] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
		        return false;
		    else
		    {
		        if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
		        dr.Close();
		        return true;
		    }
		}

		/// <summary>
		/// Inserts this object as a new row, using only the columns whose changed flag is set and
		/// passing their values as SQL parameters. Columns left out of the statement get whatever
		/// the database supplies for omitted columns. Returns true when nothing is flagged, in
		/// which case no SQL runs, true after a successful insert, and false on failure.
		/// </summary>
		public  bool Add()
		{
		    string strSQL;
		    string values = "";
		    string fields = "";
		    System.Data.SqlClient.SqlParameter sqlParam;
		    // Holds one SqlParameter per included column, in the same order as the names in fields
		    // and values.
		    System.Collections.ArrayList myParamList = new System.Collections.ArrayList();
		    try
		    {
		        if (GPD_p_title_ar_changed)
		        {
		            fields += "GPD_p_title_ar,";
		            values += "@GPD_p_title_ar,";
		            // A null property is sent as an empty string, so a field set back to null
		            // after holding text is stored as '' rather than NULL.
		            sqlParam = new System.Data.SqlClient.SqlParameter("@GPD_p_title_ar", GPD_p_title_ar ?? "");
		            myParamList.Add(sqlParam);
		        }
		        if (GPD_p_title_eng_changed)
		        {
		            fields += "GPD_p_title_eng,";
		            values += "@GPD_p_title_eng,";
		            sqlParam = new System.Data.SqlClient.SqlParameter("@GPD_p_title_eng", GPD_p_title_eng ?? "");
		            myParamList.Add(sqlParam);
		        }
		        if (GPD_categ_name_eng_changed)
		        {
		            fields += "GPD_categ_name_eng,";
		            values += "@GPD_categ_name_eng,";
		            sqlParam = new System.Data.SqlClient.SqlParameter("@GPD_categ_name_eng", GPD_categ_name_eng ?? "");
		            myParamList.Add(sqlParam);
		        }
		        if (GPD_market_name_changed)
		        {
		            fields += "GPD_market_name,";
		            values += "@GPD_market_name,";
		            sqlParam = new System.Data.SqlClient.SqlParameter("@GPD_market_name", GPD_market_name ?? "");
		            myParamList.Add(sqlParam);
		        }
		        if (GPD_img_path_changed)
		        {
		            fields += "GPD_img_path,";
		            values += "@GPD_img_path,";
		            sqlParam = new System.Data.SqlClient.SqlParameter("@GPD_img_path", GPD_img_path ?? "");
		            myParamList.Add(sqlParam);
		        }
		        if (GPD_p_code_changed)
		        {
		            fields += "GPD_p_code,";
		            values += "@GPD_p_code,";
		            sqlParam = new System.Data.SqlClient.SqlParameter("@GPD_p_code", GPD_p_code ?? "");
		            myParamList.Add(sqlParam);
		        }
		        if (GPD_p_brand_en_changed)
		        {
		            fields += "GPD_p_brand_en,";
		            values += "@GPD_p_brand_en,";
		            sqlParam = new System.Data.SqlClient.SqlParameter("@GPD_p_brand_en", GPD_p_brand_en ?? "");
		            myParamList.Add(sqlParam);
		        }
		        if (GPD_p_seller_en_changed)
		        {
		            fields += "GPD_p_seller_en,";
		            values += "@GPD_p_seller_en,";
		            sqlParam = new System.Data.SqlClient.SqlParameter("@GPD_p_seller_en", GPD_p_seller_en ?? "");
		            myParamList.Add(sqlParam);
		        }
		        // With no flagged fields there is no INSERT at all; the method still reports
		        // success and leaves the flags and oldData as they are.
		        if (fields == "")
		        {
		            return true;
		        }
		        // Drops the trailing comma each block appended. Example: with only GPD_p_code and
		        // GPD_p_brand_en flagged, the statement becomes INSERT INTO [Gtin_Product_Data]
		        // (GPD_p_code,GPD_p_brand_en) VALUES (@GPD_p_code,@GPD_p_brand_en).
		        fields = fields.Substring(0, fields.Length - 1);
		    values = values.Substring(0, values.Length - 1);
		    // Column names and placeholders come from the fixed text above, so only the values
		    // travel as parameters.
		    strSQL = "INSERT INTO [Gtin_Product_Data] (" + fields + ") VALUES (" + values + ")";
		    if (myParamList.Count == 0)
		    {
		        if (!sqlEngine.NonQueryCommand(strSQL))
		            throw new Exception("Error in Add function, can not execute sql statement");
		    }
		    else if (!sqlEngine.NonQueryCommand(strSQL, myParamList)) throw new Exception("Error in Add function, can not execute sql statement");
		        // Once the insert succeeds, oldData is aligned with the current values and the
		        // flags are cleared. A second Add on the same object then inserts nothing unless a
		        // property is changed again.
		        this.oldData.GPD_p_title_ar = this.GPD_p_title_ar;
		        this.oldData.GPD_p_title_eng = this.GPD_p_title_eng;
		        this.oldData.GPD_categ_name_eng = this.GPD_categ_name_eng;
		        this.oldData.GPD_market_name = this.GPD_market_name;
		        this.oldData.GPD_img_path = this.GPD_img_path;
		        this.oldData.GPD_p_code = this.GPD_p_code;
		        this.oldData.GPD_p_brand_en = this.GPD_p_brand_en;
		        this.oldData.GPD_p_seller_en = this.GPD_p_seller_en;
		        // The flags are cleared before replication runs, so an exception from Replicate is
		        // caught and makes Add return false even though the row was already inserted.
		        ResetChangesFlags();
		        //replication
		        if (ClsFenmevik.replicationActive)
		            if (replicationActive)
		                if (myParamList.Count == 0)
		                    Replicate(strSQL);
		                else
		                    Replicate(strSQL, myParamList);
		        // When both replicationActive checks pass, the same statement and parameters have
		        // been handed to Replicate before this return.
		        return true;
		    }
		    catch (Exception e)
		    {
		        // A failure before the insert leaves the flags and oldData untouched, so the same
		        // object can be passed to Add again.
		        if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
		        if (debugExceptionsMode) throw e;
		        return false;
		    }
		}
	}
}
