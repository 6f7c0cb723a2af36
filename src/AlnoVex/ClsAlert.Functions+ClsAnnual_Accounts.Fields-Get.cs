/*
 * Loads rows from the [alert] and [Annual_Accounts] tables into entity objects and tracks edits to
 * Annual_Accounts values. Each loader runs a SELECT and reads every column with DBNull mapped to
 * 0, null or default(DateTime). It assigns the value to the entity, copies it into the entity's
 * oldData and, once the row is done, clears the change flags, so a freshly read record reports no
 * pending edits. The Annual_Accounts setters write both the backing field and oldData and raise a
 * per-column changed flag; the nullable ones do this only when the new value differs. Errors are
 * caught and shown in a MessageBox when debugMode is set, rethrown when debugExceptionsMode is
 * set, and otherwise reported only through a false result.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;

namespace AlnoVex
{

    public static partial class ClsValdaren_db1
    {
        #region alert
        public partial class ClsAlert
        {
            public static partial class Functions
            {
                /// <summary>
                /// Reads every row of [alert] into a new ClsAlert per row and adds them to
                /// alertRecords in the order the reader returns them. An empty table still gives
                /// true with an empty list. On failure the method returns false, but alertRecords
                /// is not cleared: it is created before the try block, so it keeps whatever records
                /// were added before the error.
                /// </summary>
                public static bool GetAll(out ArrayList alertRecords)
                {
                    alertRecords = new ArrayList();
                    ClsValdaren_db1.ClsAlert Alert;

                    string Query = "SELECT * FROM [alert]";

                    SqlDataReader dr;

                    try
                    {
                        // A false result from ReadData is turned into an exception so that it
                        // takes the same catch path as a read or conversion error and ends in a
                        // false return.
                        if (!sqlEngine.ReadData(Query, out dr)) throw new Exception("Error in Get function");

                        while (dr.Read())
                        {
                            // A new object for each row; reusing one instance would leave every
                            // list entry referring to the same record.
                            Alert = new ClsAlert();

                            //entity segment
                            if (!Convert.IsDBNull(dr["alert_id"]))
                            {
                                // Each column value is turned into a string and parsed again. A
                                // non-numeric or out-of-range value makes Convert throw
                                // (OverflowException from ToInt64, for example), which abandons
                                // the whole read rather than just that row.
                                Alert.alert_id = Convert.ToInt64(dr["alert_id"].ToString());
                            }
                            else Alert.alert_id = 0;
                            // Copying each value into oldData right after assigning it keeps the
                            // stored previous copy equal to what was just read; the same two-step
                            // pattern repeats for every column below.
                            Alert.oldData.alert_id = Alert.alert_id;
                            if (!Convert.IsDBNull(dr["alert_branch"]))
                            {
                                Alert.alert_branch = Convert.ToInt64(dr["alert_branch"].ToString());
                            }
                            else Alert.alert_branch = 0;
                            Alert.oldData.alert_branch = Alert.alert_branch;
                            if (!Convert.IsDBNull(dr["alert_emp"]))
                            {
                                Alert.alert_emp = Convert.ToInt64(dr["alert_emp"].ToString());
                            }
                            else Alert.alert_emp = null;
                            Alert.oldData.alert_emp = Alert.alert_emp;
                            // A NULL alert_date becomes default(DateTime), while alert_emp,
                            // alert_snooze and alert_period keep NULL as null.
                            if (!Convert.IsDBNull(dr["alert_date"]))
                            {
                                // Convert.ToDateTime on the string form parses it with the current
                                // culture's date format.
                                Alert.alert_date = Convert.ToDateTime(dr["alert_date"].ToString());
                            }
                            else Alert.alert_date = default(DateTime);
                            Alert.oldData.alert_date = Alert.alert_date;
                            if (!Convert.IsDBNull(dr["alert_snooze"]))
                            {
                                Alert.alert_snooze = Convert.ToInt64(dr["alert_snooze"].ToString());
                            }
                            else Alert.alert_snooze = null;
                            Alert.oldData.alert_snooze = Alert.alert_snooze;
                            if (!Convert.IsDBNull(dr["alert_type"]))
                            {
                                // Convert.ToInt16 throws OverflowException for values outside
                                // -32768 to 32767, which ends the read through the catch below.
                                Alert.alert_type = Convert.ToInt16(dr["alert_type"].ToString());
                            }
                            else Alert.alert_type = 0;
                            Alert.oldData.alert_type = Alert.alert_type;
                            if (!Convert.IsDBNull(dr["alert_entity"]))
                            {
                                Alert.alert_entity = Convert.ToInt64(dr["alert_entity"].ToString());
                            }
                            else Alert.alert_entity = 0;
                            Alert.oldData.alert_entity = Alert.alert_entity;
                            if (!Convert.IsDBNull(dr["alert_period"]))
                            {
                                Alert.alert_period = Convert.ToDateTime(dr["alert_period"].ToString());
                            }
                            else Alert.alert_period = null;
                            Alert.oldData.alert_period = Alert.alert_period;

                            // Clears any change flags the assignments above raised, so a loaded
                            // record starts with nothing pending; it has to run after all the
                            // assignments for that row.
                            Alert.ResetChangesFlags();

                            alertRecords.Add(Alert);
                        }
                        dr.Close();

                        if (alertRecords.Count == 0) Alert = null;

                        // Zero rows still count as success, so callers tell "nothing found" apart
                        // from "failed" by checking alertRecords.Count, not the result.
                        return true;

                    }
                    catch (Exception ex)
                    {
                        // With neither debug switch set, the exception is swallowed and only the
                        // false result below reports it.
                        if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                    }
                    return false;
                }
            }

        }
        #endregion
        #region Annual_Accounts
        public partial class ClsAnnual_Accounts
        {
            //properties
            private string basicQueryString = "SELECT * FROM [Annual_Accounts]";
            /// <summary>
            /// Backing fields for the column properties. Every setter and every loader writes the
            /// df_ value and the matching oldData entry together, so the two stay equal unless
            /// oldData is written on its own.
            /// </summary>
            private short df_ann_Acc_id;
            /// <summary>
            /// The nullable columns map SQL NULL to null; the non-nullable key and year map NULL to
            /// 0 in the loaders.
            /// </summary>
            private float? df_ann_Credit_End_balance;
            private float? df_ann_Credit_Start_balance;
            private int df_ann_year;
            /// <summary>
            /// Loaders fill this with Convert.ToByte, which accepts 0 to 255; a stored 256 would
            /// throw OverflowException and fail the whole load.
            /// </summary>
            private byte? df_ann_acc_type;
            private float? df_ann_Debit_Start_balance;
            private float? df_ann_Debit_End_balance;
            //old property changed flags
            private bool ann_Acc_id_changed = false;
            /// <summary>
            /// Raised by the property setters and cleared together by ResetChangesFlags. Every
            /// loader ends with that reset, so a freshly loaded record shows every flag false until
            /// a property is assigned again.
            /// </summary>
            private bool ann_Credit_End_balance_changed = false;
            private bool ann_Credit_Start_balance_changed = false;
            private bool ann_year_changed = false;
            private bool ann_acc_type_changed = false;
            private bool ann_Debit_Start_balance_changed = false;
            private bool ann_Debit_End_balance_changed = false;
            //audit fields
            private bool audit_ann_Acc_id = false;
            private bool audit_ann_Credit_End_balance = false;
            private bool audit_ann_Credit_Start_balance = false;
            private bool audit_ann_year = false;
            private bool audit_ann_acc_type = false;
            private bool audit_ann_Debit_Start_balance = false;
            private bool audit_ann_Debit_End_balance = false;

            //chek for relations for deletes
            public ArrayList relationshipChecks = new ArrayList();

            //constructors
            public ClsAnnual_Accounts()
            {
            }

            /// <summary>
            /// Assigning through the property instead of the field copies the key into oldData and
            /// raises ann_Acc_id_changed. GetRecord(out) builds its result with this constructor
            /// and clears that flag once a row is loaded.
            /// </summary>
            public ClsAnnual_Accounts(short ann_Acc_id)
            {
                this.ann_Acc_id = ann_Acc_id;
            }

            //Check for dependancies method
            public bool DependanciesExist(out bool dependancyExists)
            {
                // dependancyExists starts true, so an empty relationshipChecks list returns true
                // with a dependency reported. The return value only says whether the checks ran;
                // the out value carries the answer.
                dependancyExists = true;
                try
                {
                    // Each entry is cast to String, so a non-string entry throws
                    // InvalidCastException and the method returns false. The queries run in list
                    // order and stop at the first one that finds rows.
                    foreach (String chkString in relationshipChecks)
                    {
                        // A false from DataExists means the check itself could not be run; the
                        // method returns false and leaves dependancyExists as DataExists set it.
                        if (!sqlEngine.DataExists(chkString, out dependancyExists))
                        {
                            return false;
                        }
                        else
                        {
                            // The first check that finds rows ends the loop with true and a
                            // dependency reported, skipping the rest.
                            if (dependancyExists) return true;
                        }
                    }
                    // Reached when no check found rows, in which case dependancyExists holds the
                    // last check's false, or when the list is empty, in which case it is still
                    // true from the start.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                return false;
            }


            //overridden methods
            public override string ToString()
            {
                // Returns the table name rather than any field value, so every instance prints the
                // same text.
                return "Annual_Accounts";
            }


            //old data class (for updating)
            private OldData oldData = new OldData();

            /// <summary>
            /// Exposes the stored query text for reading and replacing; the setter accepts any
            /// string, including null.
            /// </summary>
            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }

            /// <summary>
            /// Key setter: it always stores the value, copies it into oldData and raises
            /// ann_Acc_id_changed, even when the new key equals the current one.
            /// </summary>
            public short ann_Acc_id
            {
                set
                {
                    df_ann_Acc_id = value;
                    //record changes
                    this.oldData.ann_Acc_id = value;
                    this.ann_Acc_id_changed = true;
                }
                get { return df_ann_Acc_id; }
            }
            /// <summary>
            /// Nullable setter: it compares with oldData using lifted !=, so null to null counts as
            /// no change, null to 0 counts as a change, and NaN always counts as a change. Because
            /// oldData is updated here too, the comparison is against the last value that passed
            /// through, not the value first read from the table.
            /// </summary>
            public float? ann_Credit_End_balance
            {
                set
                {
                    //check if changed
                    if (this.oldData.ann_Credit_End_balance != value)
                    {
                        //set property vars
                        df_ann_Credit_End_balance = value;
                        //record changes
                        this.oldData.ann_Credit_End_balance = value;
                        this.ann_Credit_End_balance_changed = true;
                    }
                }
                get { return df_ann_Credit_End_balance; }
            }
            /// <summary>
            /// Assigning the same value twice raises the flag once, and the second assignment does
            /// nothing at all.
            /// </summary>
            public float? ann_Credit_Start_balance
            {
                set
                {
                    //check if changed
                    if (this.oldData.ann_Credit_Start_balance != value)
                    {
                        //set property vars
                        df_ann_Credit_Start_balance = value;
                        //record changes
                        this.oldData.ann_Credit_Start_balance = value;
                        this.ann_Credit_Start_balance_changed = true;
                    }
                }
                get { return df_ann_Credit_Start_balance; }
            }
            /// <summary>
            /// Like the key, this setter stores and flags unconditionally, so writing the current
            /// year again still marks the column changed.
            /// </summary>
            public int ann_year
            {
                set
                {
                    df_ann_year = value;
                    //record changes
                    this.oldData.ann_year = value;
                    this.ann_year_changed = true;
                }
                get { return df_ann_year; }
            }
            /// <summary>
            /// Both sides are widened to int? before comparing; the lifted comparison behaves as it
            /// would on byte?, with null equal only to null.
            /// </summary>
            public byte? ann_acc_type
            {
                set
                {
                    //check if changed
                    if ((int?)this.oldData.ann_acc_type != (int?)value)
                    {
                        //set property vars
                        df_ann_acc_type = value;
                        //record changes
                        this.oldData.ann_acc_type = value;
                        this.ann_acc_type_changed = true;
                    }
                }
                get { return df_ann_acc_type; }
            }
            /// <summary>
            /// Same compare-then-store pattern: only a value different from oldData is stored,
            /// mirrored and flagged.
            /// </summary>
            public float? ann_Debit_Start_balance
            {
                set
                {
                    //check if changed
                    if (this.oldData.ann_Debit_Start_balance != value)
                    {
                        //set property vars
                        df_ann_Debit_Start_balance = value;
                        //record changes
                        this.oldData.ann_Debit_Start_balance = value;
                        this.ann_Debit_Start_balance_changed = true;
                    }
                }
                get { return df_ann_Debit_Start_balance; }
            }
            /// <summary>
            /// Same compare-then-store pattern as the other nullable balances.
            /// </summary>
            public float? ann_Debit_End_balance
            {
                set
                {
                    //check if changed
                    if (this.oldData.ann_Debit_End_balance != value)
                    {
                        //set property vars
                        df_ann_Debit_End_balance = value;
                        //record changes
                        this.oldData.ann_Debit_End_balance = value;
                        this.ann_Debit_End_balance_changed = true;
                    }
                }
                get { return df_ann_Debit_End_balance; }
            }

            /// <summary>
            /// Clears every changed flag without touching the values or oldData. Each loader calls
            /// it last, so the assignments made during loading do not count as edits.
            /// </summary>
            public void ResetChangesFlags()
            {
                //reset data change flags
                ann_Acc_id_changed = false;
                ann_Credit_End_balance_changed = false;
                ann_Credit_Start_balance_changed = false;
                ann_year_changed = false;
                ann_acc_type_changed = false;
                ann_Debit_Start_balance_changed = false;
                ann_Debit_End_balance_changed = false;
            }
         
            //get a single record from a data reader
            public bool GetRecord(SqlDataReader dr, out ClsAnnual_Accounts Annual_Accounts)
            {
                // Fills a new object, not this one, so this instance's values are neither read nor
                // changed. The caller owns dr: each call advances it by one row and never closes
                // it, so repeated calls walk a result set one record at a time.
                Annual_Accounts = new ClsAnnual_Accounts();

                try
                {
                    // Running out of rows gives a null record with true, which a caller can treat
                    // as the end-of-data signal; false means a read or conversion error.
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["ann_Acc_id"]))
                        {
                            // ToInt16 limits the key to -32768 to 32767; a larger value throws and
                            // the load returns false.
                            Annual_Accounts.ann_Acc_id = Convert.ToInt16(dr["ann_Acc_id"].ToString());
                        }
                        else Annual_Accounts.ann_Acc_id = 0;
                        // The oldData copy after each property matches what the setter already
                        // recorded. It also covers a nullable setter that skipped an assignment
                        // because the value already equalled oldData.
                        Annual_Accounts.oldData.ann_Acc_id = Annual_Accounts.ann_Acc_id;
                        if (!Convert.IsDBNull(dr["ann_Credit_End_balance"]))
                        {
                            // Convert.ToSingle parses the text with the current culture into a
                            // float, which keeps about seven significant digits, so 1234567.89 is
                            // held as 1234567.875.
                            Annual_Accounts.ann_Credit_End_balance = Convert.ToSingle(dr["ann_Credit_End_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Credit_End_balance = null;
                        Annual_Accounts.oldData.ann_Credit_End_balance = Annual_Accounts.ann_Credit_End_balance;
                        if (!Convert.IsDBNull(dr["ann_Credit_Start_balance"]))
                        {
                            Annual_Accounts.ann_Credit_Start_balance = Convert.ToSingle(dr["ann_Credit_Start_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Credit_Start_balance = null;
                        Annual_Accounts.oldData.ann_Credit_Start_balance = Annual_Accounts.ann_Credit_Start_balance;
                        if (!Convert.IsDBNull(dr["ann_year"]))
                        {
                            Annual_Accounts.ann_year = Convert.ToInt32(dr["ann_year"].ToString());
                        }
                        else Annual_Accounts.ann_year = 0;
                        Annual_Accounts.oldData.ann_year = Annual_Accounts.ann_year;
                        if (!Convert.IsDBNull(dr["ann_acc_type"]))
                        {
                            Annual_Accounts.ann_acc_type = Convert.ToByte(dr["ann_acc_type"].ToString());
                        }
                        else Annual_Accounts.ann_acc_type = null;
                        Annual_Accounts.oldData.ann_acc_type = Annual_Accounts.ann_acc_type;
                        if (!Convert.IsDBNull(dr["ann_Debit_Start_balance"]))
                        {
                            Annual_Accounts.ann_Debit_Start_balance = Convert.ToSingle(dr["ann_Debit_Start_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Debit_Start_balance = null;
                        Annual_Accounts.oldData.ann_Debit_Start_balance = Annual_Accounts.ann_Debit_Start_balance;
                        if (!Convert.IsDBNull(dr["ann_Debit_End_balance"]))
                        {
                            Annual_Accounts.ann_Debit_End_balance = Convert.ToSingle(dr["ann_Debit_End_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Debit_End_balance = null;
                        Annual_Accounts.oldData.ann_Debit_End_balance = Annual_Accounts.ann_Debit_End_balance;
                        // Runs only after all seven columns are assigned; if a conversion throws
                        // first, the catch below discards the object anyway.
                        Annual_Accounts.ResetChangesFlags();
                    }
                    else Annual_Accounts = null;

                    // True covers both a loaded record and the no-row case, where Annual_Accounts
                    // is null.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                // Failure always yields a null record, even if an object was partly filled when
                // the error happened.
                Annual_Accounts = null;
                return false;
            }

            //get a single record
            //(by an additional condition)
            public bool GetRecord(string condition, out ClsAnnual_Accounts Annual_Accounts)
            {
                string Query;
                //build query
                Query = "SELECT * FROM [Annual_Accounts]";
                // condition is appended verbatim after WHERE, so it must be a complete SQL
                // predicate such as ann_acc_type=1. An empty condition leaves the query ending in
                // WHERE, which SQL Server rejects, and the method returns false.
                Query += " WHERE " + condition;

                //init instance object to return
                Annual_Accounts = new ClsAnnual_Accounts();

                // This call builds its own engine from connectionString instead of using the
                // shared sqlEngine that GetRecords uses.
                GenericDBEngine.SqlEngine sqlEngine;

                try
                {
                    sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(Query, out dr)) throw new Exception("Error in Get function");
                    //check if any records returned
                    if (dr.Read())
                    {

                        // Only the first matching row is read; any further rows the condition
                        // matches are ignored.
                        if (!Convert.IsDBNull(dr["ann_Acc_id"]))
                        {
                            Annual_Accounts.ann_Acc_id = Convert.ToInt16(dr["ann_Acc_id"].ToString());
                        }
                        else Annual_Accounts.ann_Acc_id = 0;
                        Annual_Accounts.oldData.ann_Acc_id = Annual_Accounts.ann_Acc_id;
                        if (!Convert.IsDBNull(dr["ann_Credit_End_balance"]))
                        {
                            Annual_Accounts.ann_Credit_End_balance = Convert.ToSingle(dr["ann_Credit_End_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Credit_End_balance = null;
                        Annual_Accounts.oldData.ann_Credit_End_balance = Annual_Accounts.ann_Credit_End_balance;
                        if (!Convert.IsDBNull(dr["ann_Credit_Start_balance"]))
                        {
                            Annual_Accounts.ann_Credit_Start_balance = Convert.ToSingle(dr["ann_Credit_Start_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Credit_Start_balance = null;
                        Annual_Accounts.oldData.ann_Credit_Start_balance = Annual_Accounts.ann_Credit_Start_balance;
                        if (!Convert.IsDBNull(dr["ann_year"]))
                        {
                            Annual_Accounts.ann_year = Convert.ToInt32(dr["ann_year"].ToString());
                        }
                        else Annual_Accounts.ann_year = 0;
                        Annual_Accounts.oldData.ann_year = Annual_Accounts.ann_year;
                        if (!Convert.IsDBNull(dr["ann_acc_type"]))
                        {
                            Annual_Accounts.ann_acc_type = Convert.ToByte(dr["ann_acc_type"].ToString());
                        }
                        else Annual_Accounts.ann_acc_type = null;
                        Annual_Accounts.oldData.ann_acc_type = Annual_Accounts.ann_acc_type;
                        if (!Convert.IsDBNull(dr["ann_Debit_Start_balance"]))
                        {
                            Annual_Accounts.ann_Debit_Start_balance = Convert.ToSingle(dr["ann_Debit_Start_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Debit_Start_balance = null;
                        Annual_Accounts.oldData.ann_Debit_Start_balance = Annual_Accounts.ann_Debit_Start_balance;
                        if (!Convert.IsDBNull(dr["ann_Debit_End_balance"]))
                        {
                            Annual_Accounts.ann_Debit_End_balance = Convert.ToSingle(dr["ann_Debit_End_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Debit_End_balance = null;
                        Annual_Accounts.oldData.ann_Debit_End_balance = Annual_Accounts.ann_Debit_End_balance;
                        Annual_Accounts.ResetChangesFlags();
                    }
                    else Annual_Accounts = null;

                    // The reader is closed on both the found and not-found paths before returning
                    // true.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                Annual_Accounts = null;
                return false;
            }

            //get a single record
            //(according to the parameters of the class instance)
            public bool GetRecord()
            {
                try
                {
                    // For key 5 the text becomes WHERE ann_Acc_id='5' AND, and cutting the last
                    // five characters (the trailing " AND ") leaves WHERE ann_Acc_id='5'. The key
                    // comes from the backing field, so a fresh object searches for key 0. The key
                    // is sent as a quoted literal.
                    string where = " WHERE ";
                    //build WHERE clause
                    where += "ann_Acc_id='" + this.df_ann_Acc_id.ToString() + "' AND ";

                    //cut off last " AND "
                    where = where.Substring(0, where.Length - 5);

                    string Query;
                    //build query
                    Query = "SELECT * FROM [Annual_Accounts]" + where;


                    GenericDBEngine.SqlEngine sqlEngine;

                    try
                    {
                        // An inner try nested in the outer one; its catch handles query and
                        // conversion errors and the not-found case.
                        sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

                        SqlDataReader dr;
                        if (!sqlEngine.ReadData(Query, out dr)) throw new Exception("Error in Get function");
                        //check if any records returned
                        if (dr.Read())
                        {
                            //data returned

                            //entity segment
                            if (!Convert.IsDBNull(dr["ann_Acc_id"]))
                            {
                                // Loads into this object itself. The setters raise flags during
                                // the load, and ResetChangesFlags clears them at the end. If a
                                // conversion throws partway, the fields already assigned keep
                                // their new values and their flags stay raised, because the reset
                                // is never reached.
                                this.ann_Acc_id = Convert.ToInt16(dr["ann_Acc_id"].ToString());
                            }
                            else this.ann_Acc_id = 0;

                            this.oldData.ann_Acc_id = this.ann_Acc_id;
                            if (!Convert.IsDBNull(dr["ann_Credit_End_balance"]))
                            {
                                this.ann_Credit_End_balance = Convert.ToSingle(dr["ann_Credit_End_balance"].ToString());
                            }
                            else this.ann_Credit_End_balance = null;
                            this.oldData.ann_Credit_End_balance = this.ann_Credit_End_balance;
                            if (!Convert.IsDBNull(dr["ann_Credit_Start_balance"]))
                            {
                                this.ann_Credit_Start_balance = Convert.ToSingle(dr["ann_Credit_Start_balance"].ToString());
                            }
                            else this.ann_Credit_Start_balance = null;
                            this.oldData.ann_Credit_Start_balance = this.ann_Credit_Start_balance;
                            if (!Convert.IsDBNull(dr["ann_year"]))
                            {
                                this.ann_year = Convert.ToInt32(dr["ann_year"].ToString());
                            }
                            else this.ann_year = 0;
                            this.oldData.ann_year = this.ann_year;
                            if (!Convert.IsDBNull(dr["ann_acc_type"]))
                            {
                                this.ann_acc_type = Convert.ToByte(dr["ann_acc_type"].ToString());
                            }
                            else this.ann_acc_type = null;
                            this.oldData.ann_acc_type = this.ann_acc_type;
                            if (!Convert.IsDBNull(dr["ann_Debit_Start_balance"]))
                            {
                                this.ann_Debit_Start_balance = Convert.ToSingle(dr["ann_Debit_Start_balance"].ToString());
                            }
                            else this.ann_Debit_Start_balance = null;
                            this.oldData.ann_Debit_Start_balance = this.ann_Debit_Start_balance;
                            if (!Convert.IsDBNull(dr["ann_Debit_End_balance"]))
                            {
                                this.ann_Debit_End_balance = Convert.ToSingle(dr["ann_Debit_End_balance"].ToString());
                            }
                            else this.ann_Debit_End_balance = null;
                            this.oldData.ann_Debit_End_balance = this.ann_Debit_End_balance;
                            //reset changes flags
                            this.ResetChangesFlags();
                        }
                        else { dr.Close(); throw new Exception("Record not found"); }

                        // Reached only when a row was found; the not-found branch closes the
                        // reader before throwing.
                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // The Record not found exception thrown above lands here, so a missing
                        // record returns false, unlike GetRecord(out), which returns true with a
                        // null record.
                        if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    // When the inner handler rethrows, this outer handler catches the same
                    // exception again, so with debugMode also on the message is shown a second
                    // time before it is rethrown.
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                return false;
            }

            //get a single record
            //(by full primary key)
            public bool GetRecord(out ClsAnnual_Accounts Annual_Accounts)
            {
                // Uses the same key-based WHERE as GetRecord(), but fills a separate object and
                // leaves this one unchanged. The clause is built before the try, and string
                // building here does not throw for a short key.
                string where = " WHERE ";
                //build WHERE clause
                where += "ann_Acc_id='" + this.df_ann_Acc_id.ToString() + "' AND ";

                //cut off last " AND "
                where = where.Substring(0, where.Length - 5);

                //init instance object to return
                Annual_Accounts = new ClsAnnual_Accounts(this.df_ann_Acc_id);

                string Query;
                //build query
                Query = "SELECT * FROM [Annual_Accounts]" + where;

                GenericDBEngine.SqlEngine sqlEngine;

                try
                {
                    // Builds its own engine from connectionString, as the condition overload does.
                    sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(Query, out dr)) throw new Exception("Error in Get function");
                    //check if any records returned
                    if (dr.Read())
                    {
                        //data returned

                        //entity segment
                        if (!Convert.IsDBNull(dr["ann_Acc_id"]))
                        {
                            // The key column is read back from the row and overwrites the key the
                            // constructor placed, raising the flag again until ResetChangesFlags
                            // runs.
                            Annual_Accounts.ann_Acc_id = Convert.ToInt16(dr["ann_Acc_id"].ToString());
                        }
                        else Annual_Accounts.ann_Acc_id = 0;

                        Annual_Accounts.oldData.ann_Acc_id = Annual_Accounts.ann_Acc_id;
                        if (!Convert.IsDBNull(dr["ann_Credit_End_balance"]))
                        {
                            Annual_Accounts.ann_Credit_End_balance = Convert.ToSingle(dr["ann_Credit_End_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Credit_End_balance = null;
                        Annual_Accounts.oldData.ann_Credit_End_balance = Annual_Accounts.ann_Credit_End_balance;
                        if (!Convert.IsDBNull(dr["ann_Credit_Start_balance"]))
                        {
                            Annual_Accounts.ann_Credit_Start_balance = Convert.ToSingle(dr["ann_Credit_Start_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Credit_Start_balance = null;
                        Annual_Accounts.oldData.ann_Credit_Start_balance = Annual_Accounts.ann_Credit_Start_balance;
                        if (!Convert.IsDBNull(dr["ann_year"]))
                        {
                            Annual_Accounts.ann_year = Convert.ToInt32(dr["ann_year"].ToString());
                        }
                        else Annual_Accounts.ann_year = 0;
                        Annual_Accounts.oldData.ann_year = Annual_Accounts.ann_year;
                        if (!Convert.IsDBNull(dr["ann_acc_type"]))
                        {
                            Annual_Accounts.ann_acc_type = Convert.ToByte(dr["ann_acc_type"].ToString());
                        }
                        else Annual_Accounts.ann_acc_type = null;
                        Annual_Accounts.oldData.ann_acc_type = Annual_Accounts.ann_acc_type;
                        if (!Convert.IsDBNull(dr["ann_Debit_Start_balance"]))
                        {
                            Annual_Accounts.ann_Debit_Start_balance = Convert.ToSingle(dr["ann_Debit_Start_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Debit_Start_balance = null;
                        Annual_Accounts.oldData.ann_Debit_Start_balance = Annual_Accounts.ann_Debit_Start_balance;
                        if (!Convert.IsDBNull(dr["ann_Debit_End_balance"]))
                        {
                            Annual_Accounts.ann_Debit_End_balance = Convert.ToSingle(dr["ann_Debit_End_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Debit_End_balance = null;
                        Annual_Accounts.oldData.ann_Debit_End_balance = Annual_Accounts.ann_Debit_End_balance;
                        //reset changes flags
                        Annual_Accounts.ResetChangesFlags();
                    }
                    else //no records just close it and return a nothing
                        Annual_Accounts = null;

                    // A missing row gives a null record with true; false means only that the query
                    // or a conversion failed.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                Annual_Accounts = null;
                return false;
            }

            //get a range of records
            //(by an additional condition)
            public bool GetRecords(string condition, out ArrayList Annual_AccountsRecords)
            {
                // The list is created before the try, so callers always get a non-null list; after
                // a failure it still holds the records read before the error.
                Annual_AccountsRecords = new ArrayList();
                ClsAnnual_Accounts Annual_Accounts;
                string Query;
                //build query
                Query = "SELECT * FROM [Annual_Accounts]";
                // condition is inserted verbatim, as in GetRecord(condition, ...), and every
                // matching row is returned in the order the reader yields them.
                Query += " WHERE " + condition;

                SqlDataReader dr;

                try
                {
                    // Unlike the GetRecord overloads, this uses the shared sqlEngine instead of
                    // constructing an engine for the call.
                    if (!sqlEngine.ReadData(Query, out dr)) throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        // A separate object per row, so each list entry is an independent record.
                        Annual_Accounts = new ClsAnnual_Accounts();

                        //entity segment
                        if (!Convert.IsDBNull(dr["ann_Acc_id"]))
                        {
                            Annual_Accounts.ann_Acc_id = Convert.ToInt16(dr["ann_Acc_id"].ToString());
                        }
                        else Annual_Accounts.ann_Acc_id = 0;
                        Annual_Accounts.oldData.ann_Acc_id = Annual_Accounts.ann_Acc_id;
                        if (!Convert.IsDBNull(dr["ann_Credit_End_balance"]))
                        {
                            Annual_Accounts.ann_Credit_End_balance = Convert.ToSingle(dr["ann_Credit_End_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Credit_End_balance = null;
                        Annual_Accounts.oldData.ann_Credit_End_balance = Annual_Accounts.ann_Credit_End_balance;
                        if (!Convert.IsDBNull(dr["ann_Credit_Start_balance"]))
                        {
                            Annual_Accounts.ann_Credit_Start_balance = Convert.ToSingle(dr["ann_Credit_Start_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Credit_Start_balance = null;
                        Annual_Accounts.oldData.ann_Credit_Start_balance = Annual_Accounts.ann_Credit_Start_balance;
                        if (!Convert.IsDBNull(dr["ann_year"]))
                        {
                            Annual_Accounts.ann_year = Convert.ToInt32(dr["ann_year"].ToString());
                        }
                        else Annual_Accounts.ann_year = 0;
                        Annual_Accounts.oldData.ann_year = Annual_Accounts.ann_year;
                        if (!Convert.IsDBNull(dr["ann_acc_type"]))
                        {
                            Annual_Accounts.ann_acc_type = Convert.ToByte(dr["ann_acc_type"].ToString());
                        }
                        else Annual_Accounts.ann_acc_type = null;
                        Annual_Accounts.oldData.ann_acc_type = Annual_Accounts.ann_acc_type;
                        if (!Convert.IsDBNull(dr["ann_Debit_Start_balance"]))
                        {
                            Annual_Accounts.ann_Debit_Start_balance = Convert.ToSingle(dr["ann_Debit_Start_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Debit_Start_balance = null;
                        Annual_Accounts.oldData.ann_Debit_Start_balance = Annual_Accounts.ann_Debit_Start_balance;
                        if (!Convert.IsDBNull(dr["ann_Debit_End_balance"]))
                        {
                            Annual_Accounts.ann_Debit_End_balance = Convert.ToSingle(dr["ann_Debit_End_balance"].ToString());
                        }
                        else Annual_Accounts.ann_Debit_End_balance = null;
                        Annual_Accounts.oldData.ann_Debit_End_balance = Annual_Accounts.ann_Debit_End_balance;
                        //reset changes flags
                        Annual_Accounts.ResetChangesFlags();

                        // Added only after ResetChangesFlags, so each listed record reports no
                        // pending changes.
                        Annual_AccountsRecords.Add(Annual_Accounts);
                    }
                    dr.Close();

                    // True with an empty list when nothing matches the condition.
                    return true;

                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw ex;
                }
                // False is returned only after an error, with the list left holding the records
                // read before it.
                return false;
            }

        }
        #endregion

    }

}
