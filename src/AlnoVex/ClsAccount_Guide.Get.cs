/*
 * Reads rows of the [Account_Guide] table into ClsAccount_Guide objects, either one record at a
 * time or as ArrayList collections. Each block that maps a row reads the same eleven columns in
 * the same order. For each column it turns a database NULL into 0 or null, converts any other
 * value through its string form, and copies the result into oldData, then calls ResetChangesFlags
 * once every column is set. GetNext, GetPrevious, GetFirst and GetLast only build ordered query
 * text and pass it to GetRecord(string) or GetRecord(SqlDataReader), so the row they return is
 * whichever comes first under that ordering. Caught exceptions are handled through debugMode and
 * debugExceptionsMode and otherwise end in a false return; GetFirst and GetLast throw instead when
 * mapping their row fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Collections;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsAccount_Guide
        {
            #region records

            /// <summary>
            /// Maps the next row of a reader the caller already opened. It advances the reader by
            /// exactly one row and does not close it, so the caller owns the reader and closes it,
            /// as GetFirst and GetLast do. Returns true with a filled object when a row was read,
            /// true with null when the reader had no more rows, and false with null when an
            /// exception was caught and not rethrown.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsAccount_Guide Account_Guide)
            {
                // A fresh object is created before the try block so the out parameter is assigned
                // on every path, including the exception path further down.
                Account_Guide = new ClsAccount_Guide();

                try
                {
                    // Only one Read call is made, so any rows after the first are left unread in
                    // the reader for the caller.
                    if (dr.Read())
                    {
                        // Each column is converted from its ToString text rather than cast
                        // directly, so the parse goes through Convert's string overloads; for
                        // example a stored 1500 becomes "1500" and then the Int64 value 1500. A
                        // NULL Account_ID becomes 0, not null.
                        if (!Convert.IsDBNull(dr["Account_ID"]))
                            Account_Guide.Account_ID = Convert.ToInt64(dr["Account_ID"].ToString());
                        else
                            Account_Guide.Account_ID = 0;
                        // oldData receives every loaded value immediately after it is set, so at
                        // the end of the block the snapshot and the live fields hold identical
                        // values for all eleven columns.
                        Account_Guide.oldData.Account_ID = Account_Guide.Account_ID;

                        // String columns keep NULL as null, so an empty string in the table and a
                        // NULL stay distinguishable after loading.
                        if (!Convert.IsDBNull(dr["Account_Symbol"]))
                            Account_Guide.Account_Symbol = Convert.ToString(dr["Account_Symbol"].ToString());
                        else
                            Account_Guide.Account_Symbol = null;
                        Account_Guide.oldData.Account_Symbol = Account_Guide.Account_Symbol;

                        if (!Convert.IsDBNull(dr["Account_Name"]))
                            Account_Guide.Account_Name = Convert.ToString(dr["Account_Name"].ToString());
                        else
                            Account_Guide.Account_Name = null;
                        Account_Guide.oldData.Account_Name = Account_Guide.Account_Name;

                        if (!Convert.IsDBNull(dr["Account_Description"]))
                            Account_Guide.Account_Description = Convert.ToString(dr["Account_Description"].ToString());
                        else
                            Account_Guide.Account_Description = null;
                        Account_Guide.oldData.Account_Description = Account_Guide.Account_Description;

                        // Account_Parent, Account_Type, Account_Entity and Account_Date receive
                        // null for a database NULL, while Account_ID, Account_Current_Amount,
                        // Account_Status and Account_State receive 0, so a loaded 0 in those four
                        // can mean either a stored zero or a stored NULL.
                        if (!Convert.IsDBNull(dr["Account_Parent"]))
                            Account_Guide.Account_Parent = Convert.ToInt32(dr["Account_Parent"].ToString());
                        else
                            Account_Guide.Account_Parent = null;
                        Account_Guide.oldData.Account_Parent = Account_Guide.Account_Parent;

                        if (!Convert.IsDBNull(dr["Account_Current_Amount"]))
                            Account_Guide.Account_Current_Amount = Convert.ToDouble(dr["Account_Current_Amount"].ToString());
                        else
                            Account_Guide.Account_Current_Amount = 0;
                        Account_Guide.oldData.Account_Current_Amount = Account_Guide.Account_Current_Amount;

                        if (!Convert.IsDBNull(dr["Account_Status"]))
                            Account_Guide.Account_Status = Convert.ToInt32(dr["Account_Status"].ToString());
                        else
                            Account_Guide.Account_Status = 0;
                        Account_Guide.oldData.Account_Status = Account_Guide.Account_Status;

                        if (!Convert.IsDBNull(dr["Account_Type"]))
                            Account_Guide.Account_Type = Convert.ToInt32(dr["Account_Type"].ToString());
                        else
                            Account_Guide.Account_Type = null;
                        Account_Guide.oldData.Account_Type = Account_Guide.Account_Type;

                        if (!Convert.IsDBNull(dr["Account_Entity"]))
                            Account_Guide.Account_Entity = Convert.ToInt64(dr["Account_Entity"].ToString());
                        else
                            Account_Guide.Account_Entity = null;
                        Account_Guide.oldData.Account_Entity = Account_Guide.Account_Entity;

                        // Convert.ToDateTime(string) parses the reader's text form of the date
                        // back into a DateTime using the current culture.
                        if (!Convert.IsDBNull(dr["Account_Date"]))
                            Account_Guide.Account_Date = Convert.ToDateTime(dr["Account_Date"].ToString());
                        else
                            Account_Guide.Account_Date = null;
                        Account_Guide.oldData.Account_Date = Account_Guide.Account_Date;

                        if (!Convert.IsDBNull(dr["Account_State"]))
                            Account_Guide.Account_State = Convert.ToInt32(dr["Account_State"].ToString());
                        else
                            Account_Guide.Account_State = 0;
                        Account_Guide.oldData.Account_State = Account_Guide.Account_State;


                        // Called only after all eleven fields and their oldData copies are
                        // assigned, so it runs on a fully loaded object.
                        Account_Guide.ResetChangesFlags();
                    }
                    else
                        Account_Guide = null;
                    // A missing row is not an error here: the method reports success and leaves
                    // the out parameter null.
                    return true;
                }
                catch (Exception ex)
                {
                    // With debugMode set the message is shown in a Windows Forms message box; with
                    // debugExceptionsMode set the exception is then rethrown; with neither set
                    // control falls through to the false return below.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                // On the failure path any partly filled object is discarded so the caller never
                // sees half-loaded fields.
                Account_Guide = null;
                return false;
            }

            /// <summary>
            /// Loads the first row of "SELECT * FROM [Account_Guide] WHERE " followed by the
            /// caller's text. Because the text is appended after WHERE verbatim, it may carry an
            /// ORDER BY, which is how GetNext and GetPrevious choose the row returned. Returns true
            /// with null when nothing matches and false with null after a caught exception.
            /// </summary>
            public bool GetRecord(string condition, out ClsAccount_Guide Account_Guide)
            {
                string whereClause = "SELECT * FROM [Account_Guide]";
                // Example: condition "Account_Status=1 ORDER BY Account_Name" gives "SELECT * FROM
                // [Account_Guide] WHERE Account_Status=1 ORDER BY Account_Name". An empty
                // condition leaves a bare WHERE at the end of the query.
                whereClause += " WHERE " + condition;
                Account_Guide = new ClsAccount_Guide();

                try
                {
                    // A new SqlEngine is built from connectionString for this call, unlike
                    // GetRecords, GetAll, GetFirst and GetLast, which use the sqlEngine field.
                    SqlEngine sqlEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;

                    // A false result from ReadData is turned into an exception so it goes through
                    // the same catch handling as any other failure.
                    if (!sqlEngine.ReadData(whereClause, out dr))
                        throw new Exception("Error in Get function");
                    // Only the first row is mapped; when the condition matches several rows the
                    // rest are ignored, so ordering in the condition decides which one is
                    // returned.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["Account_ID"]))
                            Account_Guide.Account_ID = Convert.ToInt64(dr["Account_ID"].ToString());
                        else
                            Account_Guide.Account_ID = 0;
                        Account_Guide.oldData.Account_ID = Account_Guide.Account_ID;

                        if (!Convert.IsDBNull(dr["Account_Symbol"]))
                            Account_Guide.Account_Symbol = Convert.ToString(dr["Account_Symbol"].ToString());
                        else
                            Account_Guide.Account_Symbol = null;
                        Account_Guide.oldData.Account_Symbol = Account_Guide.Account_Symbol;

                        if (!Convert.IsDBNull(dr["Account_Name"]))
                            Account_Guide.Account_Name = Convert.ToString(dr["Account_Name"].ToString());
                        else
                            Account_Guide.Account_Name = null;
                        Account_Guide.oldData.Account_Name = Account_Guide.Account_Name;

                        if (!Convert.IsDBNull(dr["Account_Description"]))
                            Account_Guide.Account_Description = Convert.ToString(dr["Account_Description"].ToString());
                        else
                            Account_Guide.Account_Description = null;
                        Account_Guide.oldData.Account_Description = Account_Guide.Account_Description;

                        if (!Convert.IsDBNull(dr["Account_Parent"]))
                            Account_Guide.Account_Parent = Convert.ToInt32(dr["Account_Parent"].ToString());
                        else
                            Account_Guide.Account_Parent = null;
                        Account_Guide.oldData.Account_Parent = Account_Guide.Account_Parent;

                        if (!Convert.IsDBNull(dr["Account_Current_Amount"]))
                            Account_Guide.Account_Current_Amount = Convert.ToDouble(dr["Account_Current_Amount"].ToString());
                        else
                            Account_Guide.Account_Current_Amount = 0;
                        Account_Guide.oldData.Account_Current_Amount = Account_Guide.Account_Current_Amount;

                        if (!Convert.IsDBNull(dr["Account_Status"]))
                            Account_Guide.Account_Status = Convert.ToInt32(dr["Account_Status"].ToString());
                        else
                            Account_Guide.Account_Status = 0;
                        Account_Guide.oldData.Account_Status = Account_Guide.Account_Status;

                        if (!Convert.IsDBNull(dr["Account_Type"]))
                            Account_Guide.Account_Type = Convert.ToInt32(dr["Account_Type"].ToString());
                        else
                            Account_Guide.Account_Type = null;
                        Account_Guide.oldData.Account_Type = Account_Guide.Account_Type;

                        if (!Convert.IsDBNull(dr["Account_Entity"]))
                            Account_Guide.Account_Entity = Convert.ToInt64(dr["Account_Entity"].ToString());
                        else
                            Account_Guide.Account_Entity = null;
                        Account_Guide.oldData.Account_Entity = Account_Guide.Account_Entity;

                        if (!Convert.IsDBNull(dr["Account_Date"]))
                            Account_Guide.Account_Date = Convert.ToDateTime(dr["Account_Date"].ToString());
                        else
                            Account_Guide.Account_Date = null;
                        Account_Guide.oldData.Account_Date = Account_Guide.Account_Date;

                        if (!Convert.IsDBNull(dr["Account_State"]))
                            Account_Guide.Account_State = Convert.ToInt32(dr["Account_State"].ToString());
                        else
                            Account_Guide.Account_State = 0;
                        Account_Guide.oldData.Account_State = Account_Guide.Account_State;


                        Account_Guide.ResetChangesFlags();
                    }
                    else
                        Account_Guide = null;
                    // The reader is closed on both the found and not-found paths before returning
                    // true.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // Same handling as in the reader overload: optional message box, optional
                    // rethrow, otherwise false with a null record.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                Account_Guide = null;
                return false;
            }

            /// <summary>
            /// Reloads this instance itself instead of returning a new object, using df_Account_ID
            /// as the Account_ID key. Unlike the other single-record loaders, a missing row counts
            /// as failure and the method returns false.
            /// </summary>
            public bool GetRecord()
            {
                try
                {
                    string condition;

                    // The condition is assembled as " WHERE " plus a key term ending in " AND ",
                    // then trimmed.
                    condition = " WHERE ";
                    condition += "Account_ID='" + df_Account_ID.ToString() + "' AND ";
                    // Removing the last five characters drops the trailing " AND ". Example: with
                    // df_Account_ID of 42 the text " WHERE Account_ID='42' AND " becomes " WHERE
                    // Account_ID='42'".
                    condition = condition.Substring(0, condition.Length - 5);

                    // The condition already starts with " WHERE ", so it is appended directly
                    // without another keyword.
                    string whereClause = "SELECT * FROM [Account_Guide]" + condition;
                    try
                    {
                        // Creates its own SqlEngine from connectionString, as GetRecord(string)
                        // does.
                        SqlEngine sqlEngine = new SqlEngine(connectionString);
                        SqlDataReader dr;

                        if (!sqlEngine.ReadData(whereClause, out dr))
                            throw new Exception("Error in Get function");
                        // Found rows are written into this object's own fields rather than into a
                        // new instance, so fields of this object are overwritten column by column
                        // as the row is mapped.
                        if (dr.Read())
                        {
                            // The same NULL defaults as the other loaders apply: 0 for Account_ID,
                            // Account_Current_Amount, Account_Status and Account_State, null for
                            // the rest.
                            if (!Convert.IsDBNull(dr["Account_ID"]))
                                Account_ID = Convert.ToInt64(dr["Account_ID"].ToString());
                            else
                                Account_ID = 0;
                            // oldData here belongs to this instance, so after the reload its
                            // snapshot matches the freshly read values.
                            oldData.Account_ID = Account_ID;

                            if (!Convert.IsDBNull(dr["Account_Symbol"]))
                                Account_Symbol = Convert.ToString(dr["Account_Symbol"].ToString());
                            else
                                Account_Symbol = null;
                            oldData.Account_Symbol = Account_Symbol;

                            if (!Convert.IsDBNull(dr["Account_Name"]))
                                Account_Name = Convert.ToString(dr["Account_Name"].ToString());
                            else
                                Account_Name = null;
                            oldData.Account_Name = Account_Name;

                            if (!Convert.IsDBNull(dr["Account_Description"]))
                                Account_Description = Convert.ToString(dr["Account_Description"].ToString());
                            else
                                Account_Description = null;
                            oldData.Account_Description = Account_Description;

                            if (!Convert.IsDBNull(dr["Account_Parent"]))
                                Account_Parent = Convert.ToInt32(dr["Account_Parent"].ToString());
                            else
                                Account_Parent = null;
                            oldData.Account_Parent = Account_Parent;

                            if (!Convert.IsDBNull(dr["Account_Current_Amount"]))
                                Account_Current_Amount = Convert.ToDouble(dr["Account_Current_Amount"].ToString());
                            else
                                Account_Current_Amount = 0;
                            oldData.Account_Current_Amount = Account_Current_Amount;

                            if (!Convert.IsDBNull(dr["Account_Status"]))
                                Account_Status = Convert.ToInt32(dr["Account_Status"].ToString());
                            else
                                Account_Status = 0;
                            oldData.Account_Status = Account_Status;

                            if (!Convert.IsDBNull(dr["Account_Type"]))
                                Account_Type = Convert.ToInt32(dr["Account_Type"].ToString());
                            else
                                Account_Type = null;
                            oldData.Account_Type = Account_Type;

                            if (!Convert.IsDBNull(dr["Account_Entity"]))
                                Account_Entity = Convert.ToInt64(dr["Account_Entity"].ToString());
                            else
                                Account_Entity = null;
                            oldData.Account_Entity = Account_Entity;

                            if (!Convert.IsDBNull(dr["Account_Date"]))
                                Account_Date = Convert.ToDateTime(dr["Account_Date"].ToString());
                            else
                                Account_Date = null;
                            oldData.Account_Date = Account_Date;

                            if (!Convert.IsDBNull(dr["Account_State"]))
                                Account_State = Convert.ToInt32(dr["Account_State"].ToString());
                            else
                                Account_State = 0;
                            oldData.Account_State = Account_State;

                            // Runs only after every field of this instance and its oldData copy
                            // have been reloaded.
                            ResetChangesFlags();
                        }
                        else
                        {
                            // The reader is closed before throwing so the not-found path does not
                            // leave it open.
                            dr.Close();
                            // Thrown so that a missing key is reported through the catch below and
                            // ends as a false return rather than true.
                            throw new Exception("Record not found");
                        }
                        // Reached only when a row was found and mapped.
                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // When debugExceptionsMode is set the rethrown exception is caught again
                        // by the outer handler, which repeats the message box when debugMode is on
                        // and rethrows once more.
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                    }
                    // Reached when the inner handler did not rethrow, covering both a failed query
                    // and a key that matched no row.
                    return false;
                }
                catch (Exception ex)
                {
                    // Handles exceptions raised outside the inner try, such as while building the
                    // query text, or ones rethrown from the inner handler.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }

            /// <summary>
            /// Looks up the row whose Account_ID equals df_Account_ID and returns it as a separate
            /// object, leaving this instance's fields unchanged. Returns true with null when no row
            /// matches and false with null after a caught exception.
            /// </summary>
            public bool GetRecord(out ClsAccount_Guide Account_Guide)
            {
                string condition;

                condition = " WHERE ";
                // Same key construction as the parameterless GetRecord: the trailing " AND " is
                // appended and then cut off by the next line, giving for example " WHERE
                // Account_ID='42'".
                condition += "Account_ID='" + df_Account_ID.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);

                // The result object is created before the query runs; when a row is found each of
                // its eleven fields is then overwritten from that row.
                Account_Guide = new ClsAccount_Guide(df_Account_ID);

                // The condition already begins with " WHERE ", so it is appended straight after
                // the table name.
                string whereClause = "SELECT * FROM [Account_Guide]" + condition;

                try
                {
                    SqlEngine sqlEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;

                    // A failed ReadData is turned into an exception so it ends in the catch
                    // handling below.
                    if (!sqlEngine.ReadData(whereClause, out dr))
                        throw new Exception("Error in Get function");
                    // Only the first matching row is mapped into the result.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["Account_ID"]))
                            Account_Guide.Account_ID = Convert.ToInt64(dr["Account_ID"].ToString());
                        else
                            Account_Guide.Account_ID = 0;
                        Account_Guide.oldData.Account_ID = Account_Guide.Account_ID;

                        if (!Convert.IsDBNull(dr["Account_Symbol"]))
                            Account_Guide.Account_Symbol = Convert.ToString(dr["Account_Symbol"].ToString());
                        else
                            Account_Guide.Account_Symbol = null;
                        Account_Guide.oldData.Account_Symbol = Account_Guide.Account_Symbol;

                        if (!Convert.IsDBNull(dr["Account_Name"]))
                            Account_Guide.Account_Name = Convert.ToString(dr["Account_Name"].ToString());
                        else
                            Account_Guide.Account_Name = null;
                        Account_Guide.oldData.Account_Name = Account_Guide.Account_Name;

                        if (!Convert.IsDBNull(dr["Account_Description"]))
                            Account_Guide.Account_Description = Convert.ToString(dr["Account_Description"].ToString());
                        else
                            Account_Guide.Account_Description = null;
                        Account_Guide.oldData.Account_Description = Account_Guide.Account_Description;

                        if (!Convert.IsDBNull(dr["Account_Parent"]))
                            Account_Guide.Account_Parent = Convert.ToInt32(dr["Account_Parent"].ToString());
                        else
                            Account_Guide.Account_Parent = null;
                        Account_Guide.oldData.Account_Parent = Account_Guide.Account_Parent;

                        if (!Convert.IsDBNull(dr["Account_Current_Amount"]))
                            Account_Guide.Account_Current_Amount = Convert.ToDouble(dr["Account_Current_Amount"].ToString());
                        else
                            Account_Guide.Account_Current_Amount = 0;
                        Account_Guide.oldData.Account_Current_Amount = Account_Guide.Account_Current_Amount;

                        if (!Convert.IsDBNull(dr["Account_Status"]))
                            Account_Guide.Account_Status = Convert.ToInt32(dr["Account_Status"].ToString());
                        else
                            Account_Guide.Account_Status = 0;
                        Account_Guide.oldData.Account_Status = Account_Guide.Account_Status;

                        if (!Convert.IsDBNull(dr["Account_Type"]))
                            Account_Guide.Account_Type = Convert.ToInt32(dr["Account_Type"].ToString());
                        else
                            Account_Guide.Account_Type = null;
                        Account_Guide.oldData.Account_Type = Account_Guide.Account_Type;

                        if (!Convert.IsDBNull(dr["Account_Entity"]))
                            Account_Guide.Account_Entity = Convert.ToInt64(dr["Account_Entity"].ToString());
                        else
                            Account_Guide.Account_Entity = null;
                        Account_Guide.oldData.Account_Entity = Account_Guide.Account_Entity;

                        if (!Convert.IsDBNull(dr["Account_Date"]))
                            Account_Guide.Account_Date = Convert.ToDateTime(dr["Account_Date"].ToString());
                        else
                            Account_Guide.Account_Date = null;
                        Account_Guide.oldData.Account_Date = Account_Guide.Account_Date;

                        if (!Convert.IsDBNull(dr["Account_State"]))
                            Account_Guide.Account_State = Convert.ToInt32(dr["Account_State"].ToString());
                        else
                            Account_Guide.Account_State = 0;
                        Account_Guide.oldData.Account_State = Account_Guide.Account_State;


                        Account_Guide.ResetChangesFlags();
                    }
                    else
                        Account_Guide = null;
                    // The reader is closed whether or not a row was found.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                // Any object built before the failure is replaced with null so the caller gets no
                // partial data.
                Account_Guide = null;
                return false;
            }

            /// <summary>
            /// Collects every row of "SELECT * FROM [Account_Guide] WHERE " plus the caller's
            /// condition into a list of ClsAccount_Guide objects, each mapped and snapshotted
            /// independently. No matching rows gives an empty list and true.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList Account_GuideRecords)
            {
                // The list is created up front so the out parameter is never null; after a caught
                // exception it still holds the records added before the failure.
                Account_GuideRecords = new ArrayList();

                ClsAccount_Guide Account_Guide;
                string whereClause = "SELECT * FROM [Account_Guide]";
                // The condition is appended verbatim after WHERE, so it may carry an ORDER BY that
                // sets the order of the list.
                whereClause += " WHERE " + condition;
                SqlDataReader dr;

                try
                {
                    // Uses the sqlEngine field instead of building a SqlEngine from
                    // connectionString.
                    if (!sqlEngine.ReadData(whereClause, out dr))
                        throw new Exception("Error in Get function");
                    // Loops until the reader runs out of rows, so the list grows by one object per
                    // row in the order the query returns them.
                    while (dr.Read())
                    {
                        // A new object per row keeps each list entry separate; reusing one
                        // instance would make every entry point to the last row.
                        Account_Guide = new ClsAccount_Guide();

                        if (!Convert.IsDBNull(dr["Account_ID"]))
                            Account_Guide.Account_ID = Convert.ToInt64(dr["Account_ID"].ToString());
                        else
                            Account_Guide.Account_ID = 0;
                        Account_Guide.oldData.Account_ID = Account_Guide.Account_ID;

                        if (!Convert.IsDBNull(dr["Account_Symbol"]))
                            Account_Guide.Account_Symbol = Convert.ToString(dr["Account_Symbol"].ToString());
                        else
                            Account_Guide.Account_Symbol = null;
                        Account_Guide.oldData.Account_Symbol = Account_Guide.Account_Symbol;

                        if (!Convert.IsDBNull(dr["Account_Name"]))
                            Account_Guide.Account_Name = Convert.ToString(dr["Account_Name"].ToString());
                        else
                            Account_Guide.Account_Name = null;
                        Account_Guide.oldData.Account_Name = Account_Guide.Account_Name;

                        if (!Convert.IsDBNull(dr["Account_Description"]))
                            Account_Guide.Account_Description = Convert.ToString(dr["Account_Description"].ToString());
                        else
                            Account_Guide.Account_Description = null;
                        Account_Guide.oldData.Account_Description = Account_Guide.Account_Description;

                        if (!Convert.IsDBNull(dr["Account_Parent"]))
                            Account_Guide.Account_Parent = Convert.ToInt32(dr["Account_Parent"].ToString());
                        else
                            Account_Guide.Account_Parent = null;
                        Account_Guide.oldData.Account_Parent = Account_Guide.Account_Parent;

                        if (!Convert.IsDBNull(dr["Account_Current_Amount"]))
                            Account_Guide.Account_Current_Amount = Convert.ToDouble(dr["Account_Current_Amount"].ToString());
                        else
                            Account_Guide.Account_Current_Amount = 0;
                        Account_Guide.oldData.Account_Current_Amount = Account_Guide.Account_Current_Amount;

                        if (!Convert.IsDBNull(dr["Account_Status"]))
                            Account_Guide.Account_Status = Convert.ToInt32(dr["Account_Status"].ToString());
                        else
                            Account_Guide.Account_Status = 0;
                        Account_Guide.oldData.Account_Status = Account_Guide.Account_Status;

                        if (!Convert.IsDBNull(dr["Account_Type"]))
                            Account_Guide.Account_Type = Convert.ToInt32(dr["Account_Type"].ToString());
                        else
                            Account_Guide.Account_Type = null;
                        Account_Guide.oldData.Account_Type = Account_Guide.Account_Type;

                        if (!Convert.IsDBNull(dr["Account_Entity"]))
                            Account_Guide.Account_Entity = Convert.ToInt64(dr["Account_Entity"].ToString());
                        else
                            Account_Guide.Account_Entity = null;
                        Account_Guide.oldData.Account_Entity = Account_Guide.Account_Entity;

                        if (!Convert.IsDBNull(dr["Account_Date"]))
                            Account_Guide.Account_Date = Convert.ToDateTime(dr["Account_Date"].ToString());
                        else
                            Account_Guide.Account_Date = null;
                        Account_Guide.oldData.Account_Date = Account_Guide.Account_Date;

                        if (!Convert.IsDBNull(dr["Account_State"]))
                            Account_Guide.Account_State = Convert.ToInt32(dr["Account_State"].ToString());
                        else
                            Account_Guide.Account_State = 0;
                        Account_Guide.oldData.Account_State = Account_Guide.Account_State;


                        // Each record's oldData is already filled before this call, so every list
                        // entry starts with its snapshot equal to its loaded values.
                        Account_Guide.ResetChangesFlags();
                        // The ArrayList holds objects, so callers cast each entry back to
                        // ClsAccount_Guide.
                        Account_GuideRecords.Add(Account_Guide);
                    }
                    // Reached only after the loop ends normally; the reader is closed before
                    // returning true.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // Same debugMode and debugExceptionsMode handling as the single-record
                    // loaders.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                // The list is not cleared here, so a false return can come with some records
                // already in it.
                return false;
            }

            /// <summary>
            /// Loads every row of the table into a list with no filter or ordering, mapping each
            /// row the same way as GetRecords. An empty table gives an empty list and true.
            /// </summary>
            public bool GetAll(out ArrayList Account_GuideRecords)
            {
                Account_GuideRecords = new ArrayList();

                ClsAccount_Guide Account_Guide;
                // No WHERE or ORDER BY is added, so the list follows whatever order the server
                // returns.
                string whereClause = "SELECT * FROM [Account_Guide]";
                SqlDataReader dr;

                try
                {
                    // Uses the sqlEngine field, as GetRecords does.
                    if (!sqlEngine.ReadData(whereClause, out dr))
                        throw new Exception("Error in Get function");
                    // One object is created and mapped for each row read.
                    while (dr.Read())
                    {
                        Account_Guide = new ClsAccount_Guide();

                        if (!Convert.IsDBNull(dr["Account_ID"]))
                            Account_Guide.Account_ID = Convert.ToInt64(dr["Account_ID"].ToString());
                        else
                            Account_Guide.Account_ID = 0;
                        Account_Guide.oldData.Account_ID = Account_Guide.Account_ID;

                        if (!Convert.IsDBNull(dr["Account_Symbol"]))
                            Account_Guide.Account_Symbol = Convert.ToString(dr["Account_Symbol"].ToString());
                        else
                            Account_Guide.Account_Symbol = null;
                        Account_Guide.oldData.Account_Symbol = Account_Guide.Account_Symbol;

                        if (!Convert.IsDBNull(dr["Account_Name"]))
                            Account_Guide.Account_Name = Convert.ToString(dr["Account_Name"].ToString());
                        else
                            Account_Guide.Account_Name = null;
                        Account_Guide.oldData.Account_Name = Account_Guide.Account_Name;

                        if (!Convert.IsDBNull(dr["Account_Description"]))
                            Account_Guide.Account_Description = Convert.ToString(dr["Account_Description"].ToString());
                        else
                            Account_Guide.Account_Description = null;
                        Account_Guide.oldData.Account_Description = Account_Guide.Account_Description;

                        if (!Convert.IsDBNull(dr["Account_Parent"]))
                            Account_Guide.Account_Parent = Convert.ToInt32(dr["Account_Parent"].ToString());
                        else
                            Account_Guide.Account_Parent = null;
                        Account_Guide.oldData.Account_Parent = Account_Guide.Account_Parent;

                        if (!Convert.IsDBNull(dr["Account_Current_Amount"]))
                            Account_Guide.Account_Current_Amount = Convert.ToDouble(dr["Account_Current_Amount"].ToString());
                        else
                            Account_Guide.Account_Current_Amount = 0;
                        Account_Guide.oldData.Account_Current_Amount = Account_Guide.Account_Current_Amount;

                        if (!Convert.IsDBNull(dr["Account_Status"]))
                            Account_Guide.Account_Status = Convert.ToInt32(dr["Account_Status"].ToString());
                        else
                            Account_Guide.Account_Status = 0;
                        Account_Guide.oldData.Account_Status = Account_Guide.Account_Status;

                        if (!Convert.IsDBNull(dr["Account_Type"]))
                            Account_Guide.Account_Type = Convert.ToInt32(dr["Account_Type"].ToString());
                        else
                            Account_Guide.Account_Type = null;
                        Account_Guide.oldData.Account_Type = Account_Guide.Account_Type;

                        if (!Convert.IsDBNull(dr["Account_Entity"]))
                            Account_Guide.Account_Entity = Convert.ToInt64(dr["Account_Entity"].ToString());
                        else
                            Account_Guide.Account_Entity = null;
                        Account_Guide.oldData.Account_Entity = Account_Guide.Account_Entity;

                        if (!Convert.IsDBNull(dr["Account_Date"]))
                            Account_Guide.Account_Date = Convert.ToDateTime(dr["Account_Date"].ToString());
                        else
                            Account_Guide.Account_Date = null;
                        Account_Guide.oldData.Account_Date = Account_Guide.Account_Date;

                        if (!Convert.IsDBNull(dr["Account_State"]))
                            Account_Guide.Account_State = Convert.ToInt32(dr["Account_State"].ToString());
                        else
                            Account_Guide.Account_State = 0;
                        Account_Guide.oldData.Account_State = Account_Guide.Account_State;


                        Account_Guide.ResetChangesFlags();
                        Account_GuideRecords.Add(Account_Guide);
                    }
                    // The reader is closed after the loop before the method reports success.
                    dr.Close();
                    if (Account_GuideRecords.Count == 0)
                        Account_Guide = null;
                    // An empty list is still a success; the count, not the return value, tells the
                    // caller whether the table had rows.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                // Reached only after a caught exception that was not rethrown; the list may hold
                // records read before the failure.
                return false;
            }

            /// <summary>
            /// Finds the record that comes right after cmpValue when sorted ascending by colName.
            /// Example: colName "Account_Symbol" and cmpValue "B" query "WHERE
            /// Account_Symbol&gt;'B' ORDER BY Account_Symbol", and GetRecord(string) returns its
            /// first row, the smallest symbol above "B". True with null means there is no later
            /// row.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsAccount_Guide nextRecord)
            {
                // cmpValue is quoted and its single quotes are doubled, so "O'Neil" becomes
                // 'O''Neil'; a null cmpValue becomes an empty literal ''. colName is inserted as
                // written and must be a column name usable in both the comparison and ORDER BY.
                return GetRecord(colName + ">'" + (cmpValue ?? string.Empty).Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Same as the two-argument GetNext, but the caller's sqlCondition further filters the
            /// rows.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsAccount_Guide nextRecord)
            {
                // The extra condition is joined with AND and not wrapped in parentheses, so a
                // condition containing OR must be parenthesised by the caller for the comparison
                // to apply to every row.
                return GetRecord(colName + ">'" + (cmpValue ?? string.Empty).Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Finds the record that comes right before cmpValue: rows with colName below the value
            /// are sorted descending, and the first one, the largest value under cmpValue, is
            /// returned. True with null means there is no earlier row.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsAccount_Guide prevRecord)
            {
                // Example: colName "Account_ID" and cmpValue "10" give "WHERE Account_ID<'10'
                // ORDER BY Account_ID DESC"; quotes in cmpValue are doubled and null becomes ''.
                return GetRecord(colName + "<'" + (cmpValue ?? string.Empty).Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Same as the two-argument GetPrevious, with sqlCondition adding a further filter.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsAccount_Guide prevRecord)
            {
                // The extra condition is joined with AND without parentheses, so the caller must
                // parenthesise a condition that contains OR.
                return GetRecord(colName + "<'" + (cmpValue ?? string.Empty).Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Returns the row with the smallest colName value by sorting the whole table ascending
            /// and mapping only its first row. An empty table gives true with a null record.
            /// </summary>
            public bool GetFirst(string colName, out ClsAccount_Guide firstRecord)
            {
                // Set first so the out parameter is assigned even when ReadData fails and the
                // method returns early.
                firstRecord = null;
                SqlDataReader dr;
                // A failed query returns false directly, without the debugMode message box or
                // rethrow used by the other loaders.
                if (!sqlEngine.ReadData("SELECT * FROM [Account_Guide] ORDER BY " + colName, out dr))
                    return false;
                // GetRecord(SqlDataReader) reads just the first row of the sorted result; if it
                // returns false, which happens only when its handler did not rethrow, this method
                // throws instead.
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                // The reader opened here is closed here, since GetRecord(SqlDataReader) leaves it
                // open.
                dr.Close();
                return true;
            }

            /// <summary>
            /// Like GetFirst(colName), but only rows matching sqlCondition are sorted, so the
            /// result is the smallest colName value among them; no matches gives true with null.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsAccount_Guide firstRecord)
            {
                firstRecord = null;
                SqlDataReader dr;
                // Example: colName "Account_Name" with condition "Account_Status=1" runs "SELECT *
                // FROM [Account_Guide] WHERE Account_Status=1 ORDER BY Account_Name".
                if (!sqlEngine.ReadData("SELECT * FROM [Account_Guide] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                    return false;
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }

            /// <summary>
            /// Returns the row with the largest colName value by sorting descending and mapping the
            /// first row, the mirror of GetFirst. An empty table gives true with null, a failed
            /// query gives false, and a failed mapping throws.
            /// </summary>
            public bool GetLast(string colName, out ClsAccount_Guide lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                // DESC puts the largest value first, and GetRecord(SqlDataReader) takes only that
                // first row.
                if (!sqlEngine.ReadData("SELECT * FROM [Account_Guide] ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }

            /// <summary>
            /// Largest colName value among the rows matching sqlCondition; same return and throw
            /// rules as the other GetFirst and GetLast overloads.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsAccount_Guide lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                // The condition goes after WHERE and before ORDER BY ... DESC, so it filters the
                // rows before they are sorted.
                if (!sqlEngine.ReadData("SELECT * FROM [Account_Guide] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
            #endregion
        }
    }
}
