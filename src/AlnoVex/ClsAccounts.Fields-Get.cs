/*
 * Maps one row of the accounts table onto ClsAccounts objects and tracks which fields a caller has
 * changed since the row was loaded. Each property setter writes both the df_ backing field and the
 * matching field of oldData, and raises a per-field _changed flag. The four GetRecord overloads
 * read a row from a SqlDataReader, from a SELECT built on a caller's WHERE condition, or from a
 * SELECT keyed on df_acc_id. They fill the fields through those setters and then call
 * ResetChangesFlags, so a freshly loaded record reports no changes. Errors are caught and reported
 * through a false return, a MessageBox in debugMode, or a rethrow in debugExceptionsMode.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;


namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {

        #region Table Accounts

        public partial class ClsAccounts
        {
            #region Public Data Members

            /// <summary>
            /// The setter compares the new value with oldData.acc_name, not with df_acc_name. It
            /// writes the field, the oldData copy and the flag only when they differ. Setting the
            /// same name twice in a row raises the flag once and leaves the second call a no-op.
            /// </summary>
            public string acc_name
            {
                get { return df_acc_name; }
                set
                {
                    // String != compares by value and ordinal characters, so "Cash" against "cash"
                    // counts as a change. Null against "" also counts as a change.
                    if (this.oldData.acc_name != value)
                    {
                        this.df_acc_name = value;
                        // oldData is kept equal to the value just stored, so the next comparison
                        // is against the last assigned value, not against the value first loaded
                        // from the database.
                        this.oldData.acc_name = value;
                        // The flag is only ever raised here, never lowered. Only ResetChangesFlags
                        // clears it.
                        this.acc_name_changed = true;
                    }
                }
            }

            /// <summary>
            /// The nullable comparison is lifted. Null against 5 is unequal, so the value is
            /// stored, and null against null is equal, so nothing happens. A null from the database
            /// leaves df_acc_parent_id untouched whenever oldData already holds null.
            /// </summary>
            public short? acc_parent_id
            {
                get { return df_acc_parent_id; }
                set
                {
                    // With both operands short?, 7 != 7 is false and 7 != null is true. A change
                    // to or from null therefore always raises the flag.
                    if (this.oldData.acc_parent_id != value)
                    {
                        this.df_acc_parent_id = value;
                        this.oldData.acc_parent_id = value;
                        this.acc_parent_id_changed = true;
                    }
                }
            }

            /// <summary>
            /// Follows the same compare-with-oldData rule as acc_name. Clearing the description to
            /// null on an object whose oldData already holds null changes nothing and raises no
            /// flag.
            /// </summary>
            public string acc_description
            {
                get { return df_acc_description; }
                set
                {
                    if (this.oldData.acc_description != value)
                    {
                        this.df_acc_description = value;
                        this.oldData.acc_description = value;
                        this.acc_description_changed = true;
                    }
                }
            }

            /// <summary>
            /// Unlike the nullable and string properties, there is no equality check here. Every
            /// assignment sets acc_Debit_amount_changed, even one that stores the value already
            /// held, such as assigning 10.5F twice.
            /// </summary>
            public float acc_Debit_amount
            {
                get { return df_acc_Debit_amount; }
                set
                {
                    // A float holds about seven significant digits, so an amount like 12345678.91
                    // is stored as 12345679.
                    this.df_acc_Debit_amount = value;
                    this.oldData.acc_Debit_amount = value;
                    this.acc_Debit_amount_changed = true;
                }
            }

            /// <summary>
            /// Also unchecked: any assignment, equal or not, raises acc_Credit_amount_changed and
            /// overwrites oldData.
            /// </summary>
            public float acc_Credit_amount
            {
                get { return df_acc_Credit_amount; }
                set
                {
                    this.df_acc_Credit_amount = value;
                    this.oldData.acc_Credit_amount = value;
                    this.acc_Credit_amount_changed = true;
                }
            }

            /// <summary>
            /// Unchecked setter. Any short value is accepted with no range test, and each
            /// assignment raises the changed flag.
            /// </summary>
            public short acc_is_cost_center
            {
                get { return df_acc_is_cost_center; }
                set
                {
                    this.df_acc_is_cost_center = value;
                    this.oldData.acc_is_cost_center = value;
                    this.acc_is_cost_center_changed = true;
                }
            }
			
            /// <summary>
            /// Checked against oldData like the other nullable ids. A null-to-null assignment is
            /// skipped, and any other difference stores the value and raises the flag.
            /// </summary>
            public short? acc_deprec_id
            {
                get { return df_acc_deprec_id; }
                set
                {
                    if (this.oldData.acc_deprec_id != value)
                    {
                        this.df_acc_deprec_id = value;
                        this.oldData.acc_deprec_id = value;
                        this.acc_deprec_id_changed = true;
                    }
                }
            }

            /// <summary>
            /// DateTime is not nullable, so "no date" is held as a value. The GetRecord overloads
            /// use DateTime.MinValue for a database NULL.
            /// </summary>
            public DateTime acc_date
            {
                get { return df_acc_date; }
                set
                {
                    // DateTime equality compares ticks only and ignores Kind. A Utc value and a
                    // Local value with the same ticks count as unchanged.
                    if (this.oldData.acc_date != value)
                    {
                        this.df_acc_date = value;
                        this.oldData.acc_date = value;
                        this.acc_date_changed = true;
                    }
                }
            }

            /// <summary>
            /// Same lifted-comparison pattern as acc_parent_id. A transition between null and a
            /// number, in either direction, is recorded as a change.
            /// </summary>
            public short? acc_curr_id
            {
                get { return df_acc_curr_id; }
                set
                {
                    if (this.oldData.acc_curr_id != value)
                    {
                        this.df_acc_curr_id = value;
                        this.oldData.acc_curr_id = value;
                        this.acc_curr_id_changed = true;
                    }
                }
            }
			
            /// <summary>
            /// Unchecked byte setter. Every assignment raises acc_type_changed. The byte type
            /// limits values to 0 through 255 at compile time or in the caller's cast.
            /// </summary>
            public byte acc_type
            {
                get { return df_acc_type; }
                set
                {
                    this.df_acc_type = value;
                    this.oldData.acc_type = value;
                    this.acc_type_changed = true;
                }
            }
			
            /// <summary>
            /// Unchecked setter, like acc_type. A repeated assignment of the same state still marks
            /// the field as changed.
            /// </summary>
            public short acc_state
            {
                get { return df_acc_state; }
                set
                {
                    this.df_acc_state = value;
                    this.oldData.acc_state = value;
                    this.acc_state_changed = true;
                }
            }
			
            /// <summary>
            /// A nullable byte compared against oldData. The value is stored and flagged only when
            /// it differs, with null treated as a distinct value.
            /// </summary>
            public byte? acc_entity_type
            {
                get { return df_acc_entity_type; }
                set
                {
                    if (this.oldData.acc_entity_type != value)
                    {
                        this.df_acc_entity_type = value;
                        this.oldData.acc_entity_type = value;
                        this.acc_entity_type_changed = true;
                    }
                }
            }
			
            /// <summary>
            /// A 64-bit nullable id with the same compare-then-store rule. Assigning 0 where
            /// oldData holds null counts as a change, because null and 0 are not equal.
            /// </summary>
            public long? acc_entity_id
            {
                get { return df_acc_entity_id; }
                set
                {
                    if (this.oldData.acc_entity_id != value)
                    {
                        this.df_acc_entity_id = value;
                        this.oldData.acc_entity_id = value;
                        this.acc_entity_id_changed = true;
                    }
                }
            }

            /// <summary>
            /// Last of the checked nullable properties. Its flag is cleared along with the others
            /// in ResetChangesFlags.
            /// </summary>
            public byte? acc_report
            {
                get { return df_acc_report; }
                set
                {
                    if (this.oldData.acc_report != value)
                    {
                        this.df_acc_report = value;
                        this.oldData.acc_report = value;
                        this.acc_report_changed = true;
                    }
                }
            }
            #endregion /Public Data Members

            #region Public Functions

            #region ResetChangesFlags

            /// <summary>
            /// Lowers every _changed flag, including acc_id_changed and acc_code_changed, whose
            /// properties are set elsewhere in the class. Each GetRecord overload calls it after
            /// all fields are assigned, because the setters raise flags while a row is being
            /// loaded.
            /// </summary>
            public void ResetChangesFlags()
            {
                // Clears the acc_id flag alongside the rest. A record read by key then reports its
                // key as unchanged, even though the load assigned it.
                this.acc_id_changed = false;
                this.acc_code_changed = false;
                this.acc_name_changed = false;
                this.acc_parent_id_changed = false;
                this.acc_description_changed = false;
                this.acc_Debit_amount_changed = false;
                this.acc_Credit_amount_changed = false;
                this.acc_is_cost_center_changed = false;
                this.acc_deprec_id_changed = false;
                this.acc_date_changed = false;
                this.acc_curr_id_changed = false;
                this.acc_type_changed = false;
                this.acc_state_changed = false;
                this.acc_entity_type_changed = false;
                this.acc_entity_id_changed = false;

                this.acc_report_changed = false;

            }

            #endregion

            #region GetRecord

            #region I Get record from Reader ------------------------------------

            /// <summary>
            /// Reads the next row from a reader the caller already holds. The result goes into a
            /// new ClsAccounts, not into this instance. The method returns true with accounts set
            /// to the record, true with accounts null when the reader has no more rows, and false
            /// with accounts null when reading or converting fails.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsAccounts accounts)
            {
                // A fresh object is used, so its setters compare against a new oldData rather than
                // this instance's state.
                accounts = new ClsAccounts();
                try
                {
                    // Read advances the caller's reader by exactly one row. Calling this overload
                    // repeatedly on the same reader walks the result set one record per call. The
                    // reader is not closed here, and the caller keeps ownership of it.
                    if (dr.Read())
                    {
                        //  -- acc_id--
                        if (!Convert.IsDBNull(dr["acc_id"]))
                        {
                            // The value is turned into text and parsed back to short. A column
                            // value of 40000 exceeds short's 32767 and throws OverflowException,
                            // which the catch below turns into a false return.
                            accounts.acc_id = Convert.ToInt16(dr["acc_id"].ToString());
                        }
                        else
                            accounts.acc_id = 0;

                        // Copies the loaded id into oldData directly, so the snapshot matches the
                        // row even if the acc_id setter skipped its own update.
                        accounts.oldData.acc_id = accounts.acc_id;

                        //  -- acc_code--
                        if (!Convert.IsDBNull(dr["acc_code"]))
                        {
                            // A database NULL becomes a C# null string, never an empty string.
                            // Callers must test for null before using acc_code.
                            accounts.acc_code = Convert.ToString(dr["acc_code"].ToString());
                        }
                        else
                            accounts.acc_code = null;

                        accounts.oldData.acc_code = accounts.acc_code;

                        //  -- acc_name--
                        if (!Convert.IsDBNull(dr["acc_name"]))
                        {
                            // Goes through the checked setter. On the fresh object, a NULL column
                            // assigned where oldData already holds null leaves df_acc_name as it
                            // was.
                            accounts.acc_name = Convert.ToString(dr["acc_name"].ToString());
                        }
                        else
                            accounts.acc_name = null;

                        // Explicitly syncs oldData in case the setter's equality test skipped the
                        // assignment. After this line, oldData.acc_name always equals acc_name.
                        accounts.oldData.acc_name = accounts.acc_name;

                        //  -- acc_parent_id--
                        if (!Convert.IsDBNull(dr["acc_parent_id"]))
                        {
                            // A NULL parent becomes null rather than 0, so 0 stays available as a
                            // real id. A non-null value outside the short range throws and aborts
                            // the whole load.
                            accounts.acc_parent_id = Convert.ToInt16(dr["acc_parent_id"].ToString());
                        }
                        else
                            accounts.acc_parent_id = null;

                        accounts.oldData.acc_parent_id = accounts.acc_parent_id;

                        //  -- acc_description--
                        if (!Convert.IsDBNull(dr["acc_description"]))
                        {
                            accounts.acc_description = Convert.ToString(dr["acc_description"].ToString());
                        }
                        else
                            accounts.acc_description = null;

                        accounts.oldData.acc_description = accounts.acc_description;

                        //  -- acc_Debit_amount--
                        if (!Convert.IsDBNull(dr["acc_Debit_amount"]))
                        {
                            // Convert.ToSingle on the text form parses with the current culture. A
                            // NULL amount is read as 0F, so a missing amount cannot be told apart
                            // from a stored zero.
                            accounts.acc_Debit_amount = Convert.ToSingle(dr["acc_Debit_amount"].ToString());
                        }
                        else
                            accounts.acc_Debit_amount = 0F;

                        accounts.oldData.acc_Debit_amount = accounts.acc_Debit_amount;

                        //  -- acc_Credit_amount--
                        if (!Convert.IsDBNull(dr["acc_Credit_amount"]))
                        {
                            // Same parse as the debit amount. The setter has no equality check, so
                            // this raises acc_Credit_amount_changed until ResetChangesFlags runs.
                            accounts.acc_Credit_amount = Convert.ToSingle(dr["acc_Credit_amount"].ToString());
                        }
                        else
                            accounts.acc_Credit_amount = 0F;

                        accounts.oldData.acc_Credit_amount = accounts.acc_Credit_amount;

                        //  -- acc_is_cost_center--
                        if (!Convert.IsDBNull(dr["acc_is_cost_center"]))
                        {
                            // A NULL is read as 0, the same value as a stored 0.
                            accounts.acc_is_cost_center = Convert.ToInt16(dr["acc_is_cost_center"].ToString());
                        }
                        else
                            accounts.acc_is_cost_center = 0;

                        accounts.oldData.acc_is_cost_center = accounts.acc_is_cost_center;

                        //  -- acc_deprec_id--
                        if (!Convert.IsDBNull(dr["acc_deprec_id"]))
                        {
                            // A nullable id: NULL stays null instead of becoming a default number.
                            accounts.acc_deprec_id = Convert.ToInt16(dr["acc_deprec_id"].ToString());
                        }
                        else
                            accounts.acc_deprec_id = null;

                        accounts.oldData.acc_deprec_id = accounts.acc_deprec_id;

                        //  -- acc_date--
                        if (!Convert.IsDBNull(dr["acc_date"]))
                        {
                            // The date is converted to text and parsed back with the current
                            // culture. The default text form carries no fractional seconds, so
                            // those are not kept. A NULL column becomes DateTime.MinValue.
                            accounts.acc_date = Convert.ToDateTime(dr["acc_date"].ToString());
                        }
                        else
                            accounts.acc_date = System.DateTime.MinValue;

                        accounts.oldData.acc_date = accounts.acc_date;

                        //  -- acc_curr_id--
                        if (!Convert.IsDBNull(dr["acc_curr_id"]))
                        {
                            accounts.acc_curr_id = Convert.ToInt16(dr["acc_curr_id"].ToString());
                        }
                        else
                            accounts.acc_curr_id = null;

                        accounts.oldData.acc_curr_id = accounts.acc_curr_id;

                        //  -- acc_type--
                        if (!Convert.IsDBNull(dr["acc_type"]))
                        {
                            // ToByte accepts 0 through 255. A stored 300 throws OverflowException
                            // and fails the whole load.
                            accounts.acc_type = Convert.ToByte(dr["acc_type"].ToString());
                        }
                        else
                            accounts.acc_type = 0;

                        accounts.oldData.acc_type = accounts.acc_type;

                        //  -- acc_state--
                        if (!Convert.IsDBNull(dr["acc_state"]))
                        {
                            // Parsed as short, so any stored state outside -32768 through 32767
                            // throws. NULL becomes 0.
                            accounts.acc_state = Convert.ToInt16(dr["acc_state"].ToString());
                        }
                        else
                            accounts.acc_state = 0;

                        accounts.oldData.acc_state = accounts.acc_state;

                        //  -- acc_entity_type--
                        if (!Convert.IsDBNull(dr["acc_entity_type"]))
                        {
                            // Nullable byte. NULL is kept as null, while an out-of-range value
                            // throws and fails the load.
                            accounts.acc_entity_type = Convert.ToByte(dr["acc_entity_type"].ToString());
                        }
                        else
                            accounts.acc_entity_type = null;

                        accounts.oldData.acc_entity_type = accounts.acc_entity_type;

                        //  -- acc_entity_id--
                        if (!Convert.IsDBNull(dr["acc_entity_id"]))
                        {
                            // Parsed as long, so ids up to 9223372036854775807 fit. NULL stays
                            // null.
                            accounts.acc_entity_id = Convert.ToInt64(dr["acc_entity_id"].ToString());
                        }
                        else
                            accounts.acc_entity_id = null;

                        accounts.oldData.acc_entity_id = accounts.acc_entity_id;

                        //  -- acc_report--
                        if (!Convert.IsDBNull(dr["acc_report"]))
                        {
                            // Last mapped column. Columns returned by the query but not listed in
                            // these blocks are ignored.
                            accounts.acc_report = Convert.ToByte(dr["acc_report"].ToString());
                        }
                        else
                            accounts.acc_report = null;

                        accounts.oldData.acc_report = accounts.acc_report;

                        // Must come after every assignment. Each setter above may have raised its
                        // flag, and without this call a just-read record would look fully modified
                        // to any code that checks the flags.
                        accounts.ResetChangesFlags();
                    }
                    else
                        accounts = null;
                    // True here means only that no error occurred. The caller must test accounts
                    // for null to tell a found row from an exhausted reader.
                    return true;
                }
                catch (Exception ex)
                {
                    // Any failure, such as a missing column name in the reader, a parse error or
                    // an overflow, ends up here. In debugMode the exception text is shown in a
                    // MessageBox.
                    if (debugMode) MessageBox.Show(ex.Message);
                    // In debugExceptionsMode the same exception object is rethrown to the caller
                    // instead of being reported by the false return below.
                    if (debugExceptionsMode) throw ex;
                }
                // Reached only after a caught exception that was not rethrown. Any partly filled
                // object is dropped, so a failed read never hands back half a record.
                accounts = null;
                return false;
            }

            #endregion

            #region II Get record from DataBase using condition ------------------

            /// <summary>
            /// Runs "SELECT * FROM [accounts] WHERE " plus the caller's condition and loads the
            /// first matching row into a new ClsAccounts. It returns true with the record, true
            /// with null when nothing matches, or false with null on error.
            /// </summary>
            public bool GetRecord(string condition, out ClsAccounts accounts)
            {
                string sqlCommand = "SELECT * FROM [accounts]";
                // The condition is appended exactly as given and must be a valid SQL predicate.
                // For example, "acc_code='101'" yields SELECT * FROM [accounts] WHERE
                // acc_code='101'. An empty condition leaves a bare WHERE, the query fails, and the
                // method returns false.
                sqlCommand += " WHERE " + condition;

                // instantiate my accounts record
                accounts = new ClsAccounts();

                // define out let accounts = null if not found else accounts record

                try
                {
                    // A new SqlEngine is built from connectionString for each call. When ReadData
                    // reports failure, the thrown exception is handled by the same catch as a
                    // conversion error.
                    SqlEngine sql = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    if (!sql.ReadData(sqlCommand, out dr))
                        throw new Exception("Error in Get function");
                    // Only the first row is read. If the condition matches several accounts, the
                    // rest are ignored, and which one comes first depends on the database's row
                    // order.
                    if (dr.Read())
                    {
                        //  --acc_id--
                        if (!Convert.IsDBNull(dr["acc_id"]))
                        {
                            // From here the column mapping matches the reader overload field for
                            // field: NULL gives null for nullable and string fields, 0 or 0F for
                            // numbers, and DateTime.MinValue for the date.
                            accounts.acc_id = Convert.ToInt16(dr["acc_id"].ToString());
                        }
                        else
                            accounts.acc_id = 0;

                        accounts.oldData.acc_id = accounts.acc_id;

                        //  --acc_code--
                        if (!Convert.IsDBNull(dr["acc_code"]))
                        {
                            accounts.acc_code = Convert.ToString(dr["acc_code"].ToString());
                        }
                        else
                            accounts.acc_code = null;

                        accounts.oldData.acc_code = accounts.acc_code;

                        //  --acc_name--
                        if (!Convert.IsDBNull(dr["acc_name"]))
                        {
                            accounts.acc_name = Convert.ToString(dr["acc_name"].ToString());
                        }
                        else
                            accounts.acc_name = null;

                        accounts.oldData.acc_name = accounts.acc_name;

                        //  --acc_parent_id--
                        if (!Convert.IsDBNull(dr["acc_parent_id"]))
                        {
                            accounts.acc_parent_id = Convert.ToInt16(dr["acc_parent_id"].ToString());
                        }
                        else
                            accounts.acc_parent_id = null;

                        accounts.oldData.acc_parent_id = accounts.acc_parent_id;

                        //  --acc_description--
                        if (!Convert.IsDBNull(dr["acc_description"]))
                        {
                            accounts.acc_description = Convert.ToString(dr["acc_description"].ToString());
                        }
                        else
                            accounts.acc_description = null;

                        accounts.oldData.acc_description = accounts.acc_description;

                        //  --acc_Debit_amount--
                        if (!Convert.IsDBNull(dr["acc_Debit_amount"]))
                        {
                            // Same culture-dependent float parse as in the reader overload. A NULL
                            // is stored as 0F.
                            accounts.acc_Debit_amount = Convert.ToSingle(dr["acc_Debit_amount"].ToString());
                        }
                        else
                            accounts.acc_Debit_amount = 0F;

                        accounts.oldData.acc_Debit_amount = accounts.acc_Debit_amount;

                        //  --acc_Credit_amount--
                        if (!Convert.IsDBNull(dr["acc_Credit_amount"]))
                        {
                            accounts.acc_Credit_amount = Convert.ToSingle(dr["acc_Credit_amount"].ToString());
                        }
                        else
                            accounts.acc_Credit_amount = 0F;

                        accounts.oldData.acc_Credit_amount = accounts.acc_Credit_amount;

                        //  --acc_is_cost_center--
                        if (!Convert.IsDBNull(dr["acc_is_cost_center"]))
                        {
                            accounts.acc_is_cost_center = Convert.ToInt16(dr["acc_is_cost_center"].ToString());
                        }
                        else
                            accounts.acc_is_cost_center = 0;

                        accounts.oldData.acc_is_cost_center = accounts.acc_is_cost_center;

                        //  --acc_deprec_id--
                        if (!Convert.IsDBNull(dr["acc_deprec_id"]))
                        {
                            accounts.acc_deprec_id = Convert.ToInt16(dr["acc_deprec_id"].ToString());
                        }
                        else
                            accounts.acc_deprec_id = null;

                        accounts.oldData.acc_deprec_id = accounts.acc_deprec_id;

                        //  --acc_date--
                        if (!Convert.IsDBNull(dr["acc_date"]))
                        {
                            accounts.acc_date = Convert.ToDateTime(dr["acc_date"].ToString());
                        }
                        else
                            accounts.acc_date = System.DateTime.MinValue;

                        accounts.oldData.acc_date = accounts.acc_date;

                        //  --acc_curr_id--
                        if (!Convert.IsDBNull(dr["acc_curr_id"]))
                        {
                            accounts.acc_curr_id = Convert.ToInt16(dr["acc_curr_id"].ToString());
                        }
                        else
                            accounts.acc_curr_id = null;

                        accounts.oldData.acc_curr_id = accounts.acc_curr_id;

                        //  --acc_type--
                        if (!Convert.IsDBNull(dr["acc_type"]))
                        {
                            accounts.acc_type = Convert.ToByte(dr["acc_type"].ToString());
                        }
                        else
                            accounts.acc_type = 0;

                        accounts.oldData.acc_type = accounts.acc_type;

                        //  --acc_state--
                        if (!Convert.IsDBNull(dr["acc_state"]))
                        {
                            accounts.acc_state = Convert.ToInt16(dr["acc_state"].ToString());
                        }
                        else
                            accounts.acc_state = 0;

                        accounts.oldData.acc_state = accounts.acc_state;

                        //  --acc_entity_type--
                        if (!Convert.IsDBNull(dr["acc_entity_type"]))
                        {
                            accounts.acc_entity_type = Convert.ToByte(dr["acc_entity_type"].ToString());
                        }
                        else
                            accounts.acc_entity_type = null;

                        accounts.oldData.acc_entity_type = accounts.acc_entity_type;

                        //  --acc_entity_id--
                        if (!Convert.IsDBNull(dr["acc_entity_id"]))
                        {
                            accounts.acc_entity_id = Convert.ToInt64(dr["acc_entity_id"].ToString());
                        }
                        else
                            accounts.acc_entity_id = null;

                        accounts.oldData.acc_entity_id = accounts.acc_entity_id;

                        //  --acc_report--
                        if (!Convert.IsDBNull(dr["acc_report"]))
                        {
                            accounts.acc_report = Convert.ToByte(dr["acc_report"].ToString());
                        }
                        else
                            accounts.acc_report = null;

                        accounts.oldData.acc_report = accounts.acc_report;

                        // Clears the flags the setters raised while loading, so the returned
                        // record starts with no pending changes.
                        accounts.ResetChangesFlags();


                    }
                    else
                        accounts = null;
                    // The reader is closed on both the found and not-found paths before returning.
                    // On an exception it is not reached.
                    dr.Close();
                    // As in the reader overload, true covers both a match and no match. A null
                    // accounts value means the condition matched nothing.
                    return true;
                }
                catch (Exception ex)
                {
                    // Query and conversion errors are reported the same way: a MessageBox in
                    // debugMode, then either a rethrow or a false return.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                accounts = null;
                return false;
            }

            #endregion

            #region III Get record from DataBase using data members --------------

            /// <summary>
            /// Reloads this instance from the row whose acc_id equals the current df_acc_id. Unlike
            /// the other overloads, a missing row counts as failure: it returns false and leaves
            /// already loaded fields unchanged.
            /// </summary>
            public bool GetRecord()
            {
                try
                {
                    // The clause is built as " WHERE acc_id='5' AND ", and the Substring below
                    // removes the last five characters (" AND "), leaving " WHERE acc_id='5'". The
                    // id is sent as a quoted literal, and the server compares it after converting
                    // it to the column's type.
                    string where = " WHERE ";
                    where += "acc_id='" + this.df_acc_id.ToString() + "' AND ";

                    where = where.Substring(0, where.Length - 5);
					
                    // For df_acc_id 5, this yields SELECT * FROM [accounts] WHERE acc_id='5'.
                    string sqlCommand = "SELECT * FROM [accounts]" + where;
                    try
                    {
                        SqlEngine sql = new SqlEngine(connectionString);
                        SqlDataReader dr;
                        // A false from ReadData becomes an exception that the inner catch below
                        // reports.
                        if (!sql.ReadData(sqlCommand, out dr))
                            throw new Exception("Error in Get function");
                        if (dr.Read())
                        {
                            //  --acc_id--
                            if (!Convert.IsDBNull(dr["acc_id"]))
                            {
                                // Writes the id read from the row back into this instance, so
                                // acc_id matches the stored value even if the key had been held in
                                // a different form.
                                this.acc_id = Convert.ToInt16(dr["acc_id"].ToString());
                            }
                            else
                                this.acc_id = 0;

                            this.oldData.acc_id = this.acc_id;

                            //  --acc_code--
                            if (!Convert.IsDBNull(dr["acc_code"]))
                            {
                                this.acc_code = Convert.ToString(dr["acc_code"].ToString());
                            }
                            else
                                this.acc_code = null;

                            this.oldData.acc_code = this.acc_code;

                            //  --acc_name--
                            if (!Convert.IsDBNull(dr["acc_name"]))
                            {
                                // Goes through this instance's own setter, so the equality test
                                // compares against this object's current oldData rather than a
                                // fresh snapshot.
                                this.acc_name = Convert.ToString(dr["acc_name"].ToString());
                            }
                            else
                                this.acc_name = null;

                            this.oldData.acc_name = this.acc_name;

                            //  --acc_parent_id--
                            if (!Convert.IsDBNull(dr["acc_parent_id"]))
                            {
                                this.acc_parent_id = Convert.ToInt16(dr["acc_parent_id"].ToString());
                            }
                            else
                                this.acc_parent_id = null;

                            this.oldData.acc_parent_id = this.acc_parent_id;

                            //  --acc_description--
                            if (!Convert.IsDBNull(dr["acc_description"]))
                            {
                                this.acc_description = Convert.ToString(dr["acc_description"].ToString());
                            }
                            else
                                this.acc_description = null;

                            this.oldData.acc_description = this.acc_description;

                            //  --acc_Debit_amount--
                            if (!Convert.IsDBNull(dr["acc_Debit_amount"]))
                            {
                                // Same culture-dependent float parse as in the other overloads. A
                                // NULL amount is stored as 0F.
                                this.acc_Debit_amount = Convert.ToSingle(dr["acc_Debit_amount"].ToString());
                            }
                            else
                                this.acc_Debit_amount = 0F;

                            this.oldData.acc_Debit_amount = this.acc_Debit_amount;

                            //  --acc_Credit_amount--
                            if (!Convert.IsDBNull(dr["acc_Credit_amount"]))
                            {
                                this.acc_Credit_amount = Convert.ToSingle(dr["acc_Credit_amount"].ToString());
                            }
                            else
                                this.acc_Credit_amount = 0F;

                            this.oldData.acc_Credit_amount = this.acc_Credit_amount;

                            //  --acc_is_cost_center--
                            if (!Convert.IsDBNull(dr["acc_is_cost_center"]))
                            {
                                this.acc_is_cost_center = Convert.ToInt16(dr["acc_is_cost_center"].ToString());
                            }
                            else
                                this.acc_is_cost_center = 0;

                            this.oldData.acc_is_cost_center = this.acc_is_cost_center;

                            //  --acc_deprec_id--
                            if (!Convert.IsDBNull(dr["acc_deprec_id"]))
                            {
                                this.acc_deprec_id = Convert.ToInt16(dr["acc_deprec_id"].ToString());
                            }
                            else
                                this.acc_deprec_id = null;

                            this.oldData.acc_deprec_id = this.acc_deprec_id;

                            //  --acc_date--
                            if (!Convert.IsDBNull(dr["acc_date"]))
                            {
                                // Same text round-trip as in the other overloads: fractional
                                // seconds are not kept, and NULL becomes DateTime.MinValue.
                                this.acc_date = Convert.ToDateTime(dr["acc_date"].ToString());
                            }
                            else
                                this.acc_date = System.DateTime.MinValue;

                            this.oldData.acc_date = this.acc_date;

                            //  --acc_curr_id--
                            if (!Convert.IsDBNull(dr["acc_curr_id"]))
                            {
                                this.acc_curr_id = Convert.ToInt16(dr["acc_curr_id"].ToString());
                            }
                            else
                                this.acc_curr_id = null;

                            this.oldData.acc_curr_id = this.acc_curr_id;

                            //  --acc_type--
                            if (!Convert.IsDBNull(dr["acc_type"]))
                            {
                                this.acc_type = Convert.ToByte(dr["acc_type"].ToString());
                            }
                            else
                                this.acc_type = 0;

                            this.oldData.acc_type = this.acc_type;

                            //  --acc_state--
                            if (!Convert.IsDBNull(dr["acc_state"]))
                            {
                                this.acc_state = Convert.ToInt16(dr["acc_state"].ToString());
                            }
                            else
                                this.acc_state = 0;

                            this.oldData.acc_state = this.acc_state;

                            //  --acc_entity_type--
                            if (!Convert.IsDBNull(dr["acc_entity_type"]))
                            {
                                this.acc_entity_type = Convert.ToByte(dr["acc_entity_type"].ToString());
                            }
                            else
                                this.acc_entity_type = null;

                            this.oldData.acc_entity_type = this.acc_entity_type;

                            //  --acc_entity_id--
                            if (!Convert.IsDBNull(dr["acc_entity_id"]))
                            {
                                this.acc_entity_id = Convert.ToInt64(dr["acc_entity_id"].ToString());
                            }
                            else
                                this.acc_entity_id = null;

                            this.oldData.acc_entity_id = this.acc_entity_id;

                            //  --acc_report--
                            if (!Convert.IsDBNull(dr["acc_report"]))
                            {
                                this.acc_report = Convert.ToByte(dr["acc_report"].ToString());
                            }
                            else
                                this.acc_report = null;

                            this.oldData.acc_report = this.acc_report;

                            // Clears the flags on this instance after the reload, which also
                            // discards change marks set by the caller before the call.
                            this.ResetChangesFlags();

                        }
                        else
                        {
                            // The reader is closed before throwing, so the not-found path does not
                            // leave it open.
                            dr.Close();
                            // Turns "no row for this key" into an error. The inner catch reports
                            // it and the method returns false, unlike overloads I, II and IV,
                            // which return true with a null record.
                            throw new Exception("Record not found");
                        }
                        // Reached only when a row was loaded. The reader is closed before
                        // reporting success.
                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // The inner handler covers the query, the not-found case and every column
                        // conversion.
                        if (debugMode) MessageBox.Show(ex.Message);
                        // A rethrow from here is caught by the outer handler below. With debugMode
                        // and debugExceptionsMode both set, the message box appears twice and the
                        // exception is thrown again from there.
                        if (debugExceptionsMode) throw ex;
                    }
                    // Without debugExceptionsMode, any inner failure stops here with false. The
                    // outer catch is then never involved.
                    return false;
                }
                catch (Exception ex)
                {
                    // Catches anything thrown while building the WHERE clause, plus exceptions
                    // rethrown by the inner handler.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                // Reached only when the outer catch handled an exception and did not rethrow it.
                return false;
            }

            #endregion

            #region IV Get record from DataBase knowing primary key --------------

            /// <summary>
            /// Looks up the row whose acc_id equals this instance's df_acc_id and loads it into a
            /// new object returned through accounts, leaving this instance unchanged. It returns
            /// true with the record, true with null when the key is absent, or false with null on
            /// error.
            /// </summary>
            public bool GetRecord(out ClsAccounts accounts)
            {
                // Builds the same single-key clause as overload III. A df_acc_id of 12 gives "
                // WHERE acc_id='12'" once the trailing " AND " is removed.
                string where = " WHERE ";
                where += "acc_id='" + this.df_acc_id.ToString() + "' AND ";

                where = where.Substring(0, where.Length - 5);
                // instantiate my accounts record
                accounts = new ClsAccounts(this.df_acc_id);

                // Unlike overload II, this statement is built outside the try. An error while
                // forming it propagates to the caller, since no handler here can catch it.
                string sqlCommand = "SELECT * FROM [accounts]" + where;

                // define out let accounts = null if not found else accounts record

                try
                {
                    SqlEngine sql = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    // When the read fails, the exception thrown here sends control to the catch,
                    // which nulls accounts.
                    if (!sql.ReadData(sqlCommand, out dr))
                        throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
                        //  --acc_id--
                        if (!Convert.IsDBNull(dr["acc_id"]))
                        {
                            // The id from the row overwrites whatever the key constructor stored,
                            // so the returned object holds the database value.
                            accounts.acc_id = Convert.ToInt16(dr["acc_id"].ToString());
                        }
                        else
                            accounts.acc_id = 0;

                        accounts.oldData.acc_id = accounts.acc_id;

                        //  --acc_code--
                        if (!Convert.IsDBNull(dr["acc_code"]))
                        {
                            accounts.acc_code = Convert.ToString(dr["acc_code"].ToString());
                        }
                        else
                            accounts.acc_code = null;

                        accounts.oldData.acc_code = accounts.acc_code;

                        //  --acc_name--
                        if (!Convert.IsDBNull(dr["acc_name"]))
                        {
                            accounts.acc_name = Convert.ToString(dr["acc_name"].ToString());
                        }
                        else
                            accounts.acc_name = null;

                        accounts.oldData.acc_name = accounts.acc_name;

                        //  --acc_parent_id--
                        if (!Convert.IsDBNull(dr["acc_parent_id"]))
                        {
                            accounts.acc_parent_id = Convert.ToInt16(dr["acc_parent_id"].ToString());
                        }
                        else
                            accounts.acc_parent_id = null;

                        accounts.oldData.acc_parent_id = accounts.acc_parent_id;

                        //  --acc_description--
                        if (!Convert.IsDBNull(dr["acc_description"]))
                        {
                            accounts.acc_description = Convert.ToString(dr["acc_description"].ToString());
                        }
                        else
                            accounts.acc_description = null;

                        accounts.oldData.acc_description = accounts.acc_description;

                        //  --acc_Debit_amount--
                        if (!Convert.IsDBNull(dr["acc_Debit_amount"]))
                        {
                            accounts.acc_Debit_amount = Convert.ToSingle(dr["acc_Debit_amount"].ToString());
                        }
                        else
                            accounts.acc_Debit_amount = 0F;

                        accounts.oldData.acc_Debit_amount = accounts.acc_Debit_amount;

                        //  --acc_Credit_amount--
                        if (!Convert.IsDBNull(dr["acc_Credit_amount"]))
                        {
                            accounts.acc_Credit_amount = Convert.ToSingle(dr["acc_Credit_amount"].ToString());
                        }
                        else
                            accounts.acc_Credit_amount = 0F;

                        accounts.oldData.acc_Credit_amount = accounts.acc_Credit_amount;

                        //  --acc_is_cost_center--
                        if (!Convert.IsDBNull(dr["acc_is_cost_center"]))
                        {
                            accounts.acc_is_cost_center = Convert.ToInt16(dr["acc_is_cost_center"].ToString());
                        }
                        else
                            accounts.acc_is_cost_center = 0;

                        accounts.oldData.acc_is_cost_center = accounts.acc_is_cost_center;

                        //  --acc_deprec_id--
                        if (!Convert.IsDBNull(dr["acc_deprec_id"]))
                        {
                            accounts.acc_deprec_id = Convert.ToInt16(dr["acc_deprec_id"].ToString());
                        }
                        else
                            accounts.acc_deprec_id = null;

                        accounts.oldData.acc_deprec_id = accounts.acc_deprec_id;

                        //  --acc_date--
                        if (!Convert.IsDBNull(dr["acc_date"]))
                        {
                            accounts.acc_date = Convert.ToDateTime(dr["acc_date"].ToString());
                        }
                        else
                            accounts.acc_date = System.DateTime.MinValue;

                        accounts.oldData.acc_date = accounts.acc_date;

                        //  --acc_curr_id--
                        if (!Convert.IsDBNull(dr["acc_curr_id"]))
                        {
                            accounts.acc_curr_id = Convert.ToInt16(dr["acc_curr_id"].ToString());
                        }
                        else
                            accounts.acc_curr_id = null;

                        accounts.oldData.acc_curr_id = accounts.acc_curr_id;

                        //  --acc_type--
                        if (!Convert.IsDBNull(dr["acc_type"]))
                        {
                            accounts.acc_type = Convert.ToByte(dr["acc_type"].ToString());
                        }
                        else
                            accounts.acc_type = 0;

                        accounts.oldData.acc_type = accounts.acc_type;

                        //  --acc_state--
                        if (!Convert.IsDBNull(dr["acc_state"]))
                        {
                            accounts.acc_state = Convert.ToInt16(dr["acc_state"].ToString());
                        }
                        else
                            accounts.acc_state = 0;

                        accounts.oldData.acc_state = accounts.acc_state;

                        //  --acc_entity_type--
                        if (!Convert.IsDBNull(dr["acc_entity_type"]))
                        {
                            accounts.acc_entity_type = Convert.ToByte(dr["acc_entity_type"].ToString());
                        }
                        else
                            accounts.acc_entity_type = null;

                        accounts.oldData.acc_entity_type = accounts.acc_entity_type;

                        //  --acc_entity_id--
                        if (!Convert.IsDBNull(dr["acc_entity_id"]))
                        {
                            accounts.acc_entity_id = Convert.ToInt64(dr["acc_entity_id"].ToString());
                        }
                        else
                            accounts.acc_entity_id = null;

                        accounts.oldData.acc_entity_id = accounts.acc_entity_id;

                        //  --acc_report--
                        if (!Convert.IsDBNull(dr["acc_report"]))
                        {
                            accounts.acc_report = Convert.ToByte(dr["acc_report"].ToString());
                        }
                        else
                            accounts.acc_report = null;

                        accounts.oldData.acc_report = accounts.acc_report;

                        // Clears the flags the setters raised, so the returned copy starts with no
                        // pending changes.
                        accounts.ResetChangesFlags();
                    }
                    else
                        accounts = null;
                    // The reader is closed whether or not a row was found, but only on paths that
                    // reach this line without an exception.
                    dr.Close();
                    // A caller must check accounts for null. True alone does not mean the key
                    // exists.
                    return true;
                }
                catch (Exception ex)
                {
                    // Same reporting as in the other overloads: a MessageBox in debugMode, a
                    // rethrow in debugExceptionsMode.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                // Discards the object created by the key constructor, so a failed lookup never
                // returns a partly filled record.
                accounts = null;
                return false;
            }

            #endregion
            #endregion
            #endregion
           
        }
        #endregion /Table Accounts


       

    }//--------- / public static class 
}//--------- / namespace
