/*
 * Builds SQL text for the employee table from one ClsEmployee object and runs it or queues it.
 * Add, Update and Delete run their statement at once through the shared sqlEngine. AddSqlCommands,
 * UpdateSqlCommands and DeleteSqlCommands instead append the same statement, with a parameter
 * list, to two lists the caller owns. Add and Update include only the columns whose _changed flag
 * is set, and after success they copy the current values into the OldData snapshot and call
 * ResetChangesFlags. Replication happens only when both ClsFenmevik.replicationActive and this
 * class's own replicationActive are true, and the nested Functions class reads rows back using a
 * WHERE condition the caller supplies. Each method that touches the database reports failure by
 * returning false, unless debugExceptionsMode makes it rethrow.
 */
using System;
using System.IO;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    #region ClsEmployee

    // functions used to Add,Delete,Update, Get employee Records

    #region Serializable Employee Class

    public partial class ClsEmployee
    {
        #region Functions

        /// <summary>
        /// Doubles each single quote so the text can sit inside an N'...' literal, so O'Neil
        /// becomes O''Neil. A null input is returned as null rather than turned into an empty
        /// string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds an INSERT from only the columns whose _changed flag is set and runs it at once.
        /// It returns true both when nothing changed and when the insert succeeds. It returns false
        /// on failure, unless debugExceptionsMode makes it rethrow.
        /// </summary>
        public bool Add()
        {

            // cmd is assigned only after the empty-columns check has passed, so every path that
            // reads it has at least one column.
            string cmd;
            // for values
            string values = "";
            // for columns
            string columns = "";

            // This list is handed to NonQueryCommand and Replicate. The val.Count tests below pick
            // the overload with or without it.
            System.Collections.ArrayList val = new System.Collections.ArrayList();
            try
            {

                // Each block appends the column name and its literal, each followed by a comma, in
                // the same order. This keeps the two lists aligned position for position. The
                // final comma of each is cut off after the last block.
                if (this.emp_id_changed == true)
                {
                    columns = columns + "emp_id" + (",");
                    // Numeric fields are written with ToString inside N'...' quotes, so the server
                    // receives text and converts it to the column type.
                    values = values + "N'" + emp_id.ToString() + "'" + ",";
                }

                if (this.emp_name_changed == true)
                {
                    columns = columns + "emp_name" + (",");
                    // Text fields go through EscapeSql. A null string concatenates as nothing, so
                    // a changed but null name is written here as the empty literal N''. Update
                    // writes the keyword null in the same case.
                    values = values + "N'" + EscapeSql(emp_name) + "'" + ",";
                }

                if (this.emp_title_changed == true)
                {
                    columns = columns + "emp_title" + (",");
                    values = values + "N'" + emp_title.ToString() + "'" + ",";
                }

                if (this.emp_login_changed == true)
                {
                    columns = columns + "emp_login" + (",");
                    values = values + "N'" + EscapeSql(emp_login) + "'" + ",";
                }

                if (this.emp_pwd_changed == true)
                {
                    columns = columns + "emp_pwd" + (",");
                    values = values + "N'" + EscapeSql(emp_pwd) + "'" + ",";
                }

                if (this.emp_homePhone_changed == true)
                {
                    columns = columns + "emp_homePhone" + (",");
                    values = values + "N'" + EscapeSql(emp_homePhone) + "'" + ",";
                }

                if (this.emp_mobile_changed == true)
                {
                    columns = columns + "emp_mobile" + (",");
                    values = values + "N'" + EscapeSql(emp_mobile) + "'" + ",";
                }

                if (this.emp_address_changed == true)
                {
                    columns = columns + "emp_address" + (",");
                    values = values + "N'" + EscapeSql(emp_address) + "'" + ",";
                }

                if (this.emp_email_changed == true)
                {
                    columns = columns + "emp_email" + (",");
                    values = values + "N'" + EscapeSql(emp_email) + "'" + ",";
                }

                if (this.emp_worksin_changed == true)
                {
                    columns = columns + "emp_worksin" + (",");
                    values = values + "N'" + emp_worksin.ToString() + "'" + ",";
                }

                if (this.emp_birthdate_changed == true)
                {
                    columns = columns + "emp_birthdate" + (",");
                    // A null birthdate becomes the bare SQL keyword null. Otherwise the date is
                    // formatted with the invariant culture, so 7 March 1985 14:05:09.250 is
                    // written N'1985-03-07T14:05:09.250' whatever the machine's regional settings.
                    values = values + (emp_birthdate == null ? "null" : "N'" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd'T'HH:mm:ss.fff}", emp_birthdate) + "'") + ",";
                }

                if (this.emp_image_changed == true)
                {
                    columns = columns + "emp_image" + (",");
                    values = values + "N'" + emp_image.ToString() + "'" + ",";
                }

                // With no changed flag there is nothing to insert. The method returns true without
                // touching the database, the snapshot, the flags or replication.
                if (columns == "")
                    return true;
                // Strips the comma left by the last appended column, so "emp_id,emp_name," becomes
                // "emp_id,emp_name". The values list is trimmed the same way on the next line.
                columns = columns.Substring(0, columns.Length - 1);
                values = values.Substring(0, values.Length - 1);
                // With two changed fields the result is, for example, INSERT INTO [employee]
                // (emp_id,emp_name) VALUES (N'7',N'Ann').
                cmd = "INSERT INTO [employee] (" + columns + ") VALUES (" + values + ")";

                if (val.Count == 0)
                {
                    // A false return from the engine is turned into an exception. The shared catch
                    // block below then decides whether to show the message, rethrow it or return
                    // false.
                    if (!sqlEngine.NonQueryCommand(cmd))
                        throw (new Exception("Error in Add function, can not execute sql statement"));
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(cmd, val))
                        throw (new Exception("Error in Add function, can not execute sql statement"));
                }

                // This runs only after the insert succeeded, so a failed call leaves both the
                // snapshot and the change flags as they were, and the same Add can be repeated.
                // The snapshot takes the live emp_ values, then ResetChangesFlags is called.
                oldData.emp_id = emp_id;
                oldData.emp_name = emp_name;
                oldData.emp_title = emp_title;
                oldData.emp_login = emp_login;
                oldData.emp_pwd = emp_pwd;
                oldData.emp_homePhone = emp_homePhone;
                oldData.emp_mobile = emp_mobile;
                oldData.emp_address = emp_address;
                oldData.emp_email = emp_email;
                oldData.emp_worksin = emp_worksin;
                oldData.emp_birthdate = emp_birthdate;
                oldData.emp_image = emp_image;

                ResetChangesFlags();

                // The outer test reads the program-wide switch. The inner, unqualified
                // replicationActive resolves to this class's static field. Setting either one to
                // false stops replication of employee writes; when both are true, the exact
                // statement text that was just executed is replicated.
                if (ClsFenmevik.replicationActive == true)
                    if (replicationActive == true)
                        if (val.Count == 0)
                            ClsFenmevik.Replicate(cmd);
                        else
                            ClsFenmevik.Replicate(cmd, val);
                return true;
            }
            catch (Exception ex)
            {
                // In debug mode the message is shown in a message box before the rethrow-or-return
                // decision. Both switches are read from ClsFenmevik at the moment of failure.
                if (ClsFenmevik.debugMode == true)
                    MessageBox.Show(ex.Message);
                // With debugExceptionsMode on, the caller receives the exception. Otherwise the
                // failure becomes a plain false and the message is lost unless debugMode showed
                // it.
                if (ClsFenmevik.debugExceptionsMode == true)
                    throw ex;
                else
                    return false;
            }
        }

        /// <summary>
        /// Builds the same INSERT text as Add but does not run it. The command and its parameter
        /// list are appended to transactions and parameters, which the caller owns. Entry i of one
        /// list belongs with entry i of the other, so both lists must keep the same length.
        /// </summary>
        public bool AddSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {
            string cmd;
            // for values
            string values = "";
            // for columns
            string columns = "";

            System.Collections.ArrayList val = new System.Collections.ArrayList();
            try
            {

                // The column blocks are the same as in Add, so both methods produce identical
                // INSERT text for the same object state.
                if (this.emp_id_changed == true)
                {
                    columns = columns + "emp_id" + (",");
                    values = values + "N'" + emp_id.ToString() + "'" + ",";
                }

                if (this.emp_name_changed == true)
                {
                    columns = columns + "emp_name" + (",");
                    values = values + "N'" + EscapeSql(emp_name) + "'" + ",";
                }

                if (this.emp_title_changed == true)
                {
                    columns = columns + "emp_title" + (",");
                    values = values + "N'" + emp_title.ToString() + "'" + ",";
                }

                if (this.emp_login_changed == true)
                {
                    columns = columns + "emp_login" + (",");
                    values = values + "N'" + EscapeSql(emp_login) + "'" + ",";
                }

                if (this.emp_pwd_changed == true)
                {
                    columns = columns + "emp_pwd" + (",");
                    values = values + "N'" + EscapeSql(emp_pwd) + "'" + ",";
                }

                if (this.emp_homePhone_changed == true)
                {
                    columns = columns + "emp_homePhone" + (",");
                    values = values + "N'" + EscapeSql(emp_homePhone) + "'" + ",";
                }

                if (this.emp_mobile_changed == true)
                {
                    columns = columns + "emp_mobile" + (",");
                    values = values + "N'" + EscapeSql(emp_mobile) + "'" + ",";
                }

                if (this.emp_address_changed == true)
                {
                    columns = columns + "emp_address" + (",");
                    values = values + "N'" + EscapeSql(emp_address) + "'" + ",";
                }

                if (this.emp_email_changed == true)
                {
                    columns = columns + "emp_email" + (",");
                    values = values + "N'" + EscapeSql(emp_email) + "'" + ",";
                }

                if (this.emp_worksin_changed == true)
                {
                    columns = columns + "emp_worksin" + (",");
                    values = values + "N'" + emp_worksin.ToString() + "'" + ",";
                }

                if (this.emp_birthdate_changed == true)
                {
                    columns = columns + "emp_birthdate" + (",");
                    values = values + (emp_birthdate == null ? "null" : "N'" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd'T'HH:mm:ss.fff}", emp_birthdate) + "'") + ",";
                }

                if (this.emp_image_changed == true)
                {
                    columns = columns + "emp_image" + (",");
                    values = values + "N'" + emp_image.ToString() + "'" + ",";
                }

                // An early return here adds nothing to either list, so a caller cannot assume one
                // queued entry per call.
                if (columns == "")
                    return true;
                columns = columns.Substring(0, columns.Length - 1);
                values = values.Substring(0, values.Length - 1);
                cmd = "INSERT INTO [employee] (" + columns + ") VALUES (" + values + ")";

                //Save cmd into SQL cmd buffer
                transactions.Add(cmd);
                // The parameter list is added right after the command, so both lists grow by one
                // and keep their indexes matched.
                parameters.Add(val);

                // The snapshot and flags are updated when the command is queued, not when the
                // caller later executes it. If that later batch fails, the snapshot already holds
                // the queued values.
                oldData.emp_id = emp_id;
                oldData.emp_name = emp_name;
                oldData.emp_title = emp_title;
                oldData.emp_login = emp_login;
                oldData.emp_pwd = emp_pwd;
                oldData.emp_homePhone = emp_homePhone;
                oldData.emp_mobile = emp_mobile;
                oldData.emp_address = emp_address;
                oldData.emp_email = emp_email;
                oldData.emp_worksin = emp_worksin;
                oldData.emp_birthdate = emp_birthdate;
                oldData.emp_image = emp_image;

                ResetChangesFlags();

                // ReplicateSqlCommands receives both lists by reference. Anything it adds lands in
                // the same caller-owned batch, after this command.
                if (ClsFenmevik.replicationActive == true)
                    if (replicationActive == true)
                        if (val.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(cmd, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(cmd, val, ref transactions, ref parameters);

                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode == true)
                    MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode == true)
                    throw ex;
                else
                    return false;
            }
        }

        /// <summary>
        /// Deletes the row whose emp_id equals this object's emp_id and runs the statement at once.
        /// The snapshot is left alone, and ResetChangesFlags is called only after the delete
        /// succeeds.
        /// </summary>
        public bool Delete()
        {
            // The key condition is written with a trailing " AND ", and the next line cuts those 5
            // characters off. For emp_id 7 this gives DELETE FROM [employee] WHERE emp_id='7'.
            string cmd = "DELETE FROM [employee] WHERE emp_id='" + emp_id.ToString() + "'" + " AND ";
            cmd = cmd.Substring(0, cmd.Length - 5);
            try
            {
                // A false return from the engine becomes an exception, so the shared catch handles
                // it like any other failure.
                if (!sqlEngine.NonQueryCommand(cmd))
                    throw (new Exception("Error in Delete function"));

                ResetChangesFlags();

                // The exact DELETE text is replicated, under the same two switches as Add.
                if (ClsFenmevik.replicationActive == true)
                    if (replicationActive == true)
                        ClsFenmevik.Replicate(cmd);
                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode == true)
                    MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode == true)
                    throw ex;
                else
                    return false;
            }
        }

        /// <summary>
        /// Queues the DELETE text instead of executing it, with a new empty parameter list at the
        /// same index. Unlike Delete, it does not call ResetChangesFlags.
        /// </summary>
        public bool DeleteSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {
            string cmd = "DELETE FROM [employee] WHERE emp_id='" + emp_id.ToString() + "'" + " AND ";
            // The trimming is the same as in Delete: cutting the 5 characters of " AND " leaves a
            // condition on emp_id alone.
            cmd = cmd.Substring(0, cmd.Length - 5);
            try
            {
                //Save cmd into SQL cmd buffer
                transactions.Add(cmd);
                // A fresh empty list keeps parameters aligned with transactions, even though the
                // DELETE has nothing to bind.
                parameters.Add(new System.Collections.ArrayList());


                if (ClsFenmevik.replicationActive == true)
                    if (replicationActive == true)
                        ClsFenmevik.ReplicateSqlCommands(cmd, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode == true)
                    MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode == true)
                    throw ex;
                else
                    return false;
            }
        }

        /// <summary>
        /// Builds an UPDATE with one SET entry per changed flag, taking the values from the df_
        /// fields, and runs it at once. It returns true without any database call when nothing
        /// changed.
        /// </summary>
        public bool Update()
        {
            string cmd = "UPDATE [employee] SET ";

            // As in Add, whether val has entries decides which NonQueryCommand and Replicate
            // overloads are used.
            System.Collections.ArrayList val = new System.Collections.ArrayList();
            string setClause;
            string whereClause;

            try
            {

                // Each changed field adds either "column=null", when its df_ value is null, or
                // "column=N'...'" otherwise. Either form is followed by a comma.
                setClause = "";

                if (this.emp_id_changed == true)
                {
                    if (df_emp_id == null)
                    {
                        setClause = setClause + "emp_id=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_id=N'" + df_emp_id.ToString() + "'" + ",";
                }

                if (this.emp_name_changed == true)
                {
                    // A null df_emp_name is written as the SQL keyword null. Non-null text goes
                    // through EscapeSql so that embedded quotes are doubled.
                    if (df_emp_name == null)
                    {
                        setClause = setClause + "emp_name=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_name=N'" + EscapeSql(df_emp_name) + "'" + ",";
                }

                if (this.emp_title_changed == true)
                {
                    if (df_emp_title == null)
                    {
                        setClause = setClause + "emp_title=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_title=N'" + df_emp_title.ToString() + "'" + ",";
                }

                if (this.emp_login_changed == true)
                {
                    if (df_emp_login == null)
                    {
                        setClause = setClause + "emp_login=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_login=N'" + EscapeSql(df_emp_login) + "'" + ",";
                }

                if (this.emp_pwd_changed == true)
                {
                    if (df_emp_pwd == null)
                    {
                        setClause = setClause + "emp_pwd=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_pwd=N'" + EscapeSql(df_emp_pwd) + "'" + ",";
                }

                if (this.emp_homePhone_changed == true)
                {
                    if (df_emp_homePhone == null)
                    {
                        setClause = setClause + "emp_homePhone=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_homePhone=N'" + EscapeSql(df_emp_homePhone) + "'" + ",";
                }

                if (this.emp_mobile_changed == true)
                {
                    if (df_emp_mobile == null)
                    {
                        setClause = setClause + "emp_mobile=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_mobile=N'" + EscapeSql(df_emp_mobile) + "'" + ",";
                }

                if (this.emp_address_changed == true)
                {
                    if (df_emp_address == null)
                    {
                        setClause = setClause + "emp_address=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_address=N'" + EscapeSql(df_emp_address) + "'" + ",";
                }

                if (this.emp_email_changed == true)
                {
                    if (df_emp_email == null)
                    {
                        setClause = setClause + "emp_email=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_email=N'" + EscapeSql(df_emp_email) + "'" + ",";
                }

                if (this.emp_worksin_changed == true)
                {
                    if (df_emp_worksin == null)
                    {
                        setClause = setClause + "emp_worksin=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_worksin=N'" + df_emp_worksin.ToString() + "'" + ",";
                }

                if (this.emp_birthdate_changed == true)
                {
                    // Non-null birthdates use the same invariant yyyy-MM-ddTHH:mm:ss.fff format as
                    // Add, so the text does not depend on the machine's regional settings.
                    if (df_emp_birthdate == null)
                    {
                        setClause = setClause + "emp_birthdate=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_birthdate=N'" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd'T'HH:mm:ss.fff}", df_emp_birthdate) + "'" + ",";
                }

                if (this.emp_image_changed == true)
                {
                    if (df_emp_image == null)
                    {
                        setClause = setClause + "emp_image=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_image=N'" + df_emp_image.ToString() + "'" + ",";
                }

                // With no changed flag, the method returns true before any SQL runs, and the
                // snapshot and flags are left untouched.
                if (setClause == "")
                    return true;
                cmd = cmd + setClause;
                // Drops the comma after the last SET entry, so "UPDATE [employee] SET
                // emp_name=N'Ann',emp_email=null," becomes "...emp_email=null".
                if (cmd[cmd.Length - 1] == ',')
                    cmd = cmd.Substring(0, cmd.Length - 1);

                whereClause = " WHERE ";
                // The WHERE key comes from df_emp_id, and the trailing " AND " is removed on the
                // next line. For 7 this gives UPDATE [employee] SET emp_name=N'Ann' WHERE
                // emp_id='7'.
                whereClause = whereClause + "emp_id='" + df_emp_id.ToString() + "'" + " AND ";
                whereClause = whereClause.Substring(0, whereClause.Length - 5);
                cmd = cmd + whereClause;

                if (val.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(cmd))
                        throw (new Exception("Error in Update function"));
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(cmd, val))
                        throw (new Exception("Error in Update function"));
                }

                // After the update succeeds, the snapshot receives the emp_ values, not the df_
                // values used to build the SET clause.
                oldData.emp_id = emp_id;
                oldData.emp_name = emp_name;
                oldData.emp_title = emp_title;
                oldData.emp_login = emp_login;
                oldData.emp_pwd = emp_pwd;
                oldData.emp_homePhone = emp_homePhone;
                oldData.emp_mobile = emp_mobile;
                oldData.emp_address = emp_address;
                oldData.emp_email = emp_email;
                oldData.emp_worksin = emp_worksin;
                oldData.emp_birthdate = emp_birthdate;
                oldData.emp_image = emp_image;

                ResetChangesFlags();

                // The exact UPDATE text is replicated only when both switches are true, as in Add.
                if (ClsFenmevik.replicationActive == true)
                    if (replicationActive == true)
                        if (val.Count == 0)
                            ClsFenmevik.Replicate(cmd);
                        else
                            ClsFenmevik.Replicate(cmd, val);
                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode == true)
                    MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode == true)
                    throw ex;
                else
                    return false;
            }
        }

        /// <summary>
        /// Produces the same UPDATE text as Update but appends it, with its parameter list, to the
        /// caller's parallel lists instead of running it. The snapshot copy and ResetChangesFlags
        /// happen at queue time.
        /// </summary>
        public bool UpdateSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {
            string cmd = "UPDATE [employee] SET ";

            System.Collections.ArrayList val = new System.Collections.ArrayList();
            string setClause;
            string whereClause;

            try
            {

                setClause = "";

                // The SET entries are built exactly as in Update, from the df_ fields, each with
                // its null-or-literal choice.
                if (this.emp_id_changed == true)
                {
                    if (df_emp_id == null)
                    {
                        setClause = setClause + "emp_id=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_id=N'" + df_emp_id.ToString() + "'" + ",";
                }

                if (this.emp_name_changed == true)
                {
                    if (df_emp_name == null)
                    {
                        setClause = setClause + "emp_name=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_name=N'" + EscapeSql(df_emp_name) + "'" + ",";
                }

                if (this.emp_title_changed == true)
                {
                    if (df_emp_title == null)
                    {
                        setClause = setClause + "emp_title=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_title=N'" + df_emp_title.ToString() + "'" + ",";
                }

                if (this.emp_login_changed == true)
                {
                    if (df_emp_login == null)
                    {
                        setClause = setClause + "emp_login=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_login=N'" + EscapeSql(df_emp_login) + "'" + ",";
                }

                if (this.emp_pwd_changed == true)
                {
                    if (df_emp_pwd == null)
                    {
                        setClause = setClause + "emp_pwd=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_pwd=N'" + EscapeSql(df_emp_pwd) + "'" + ",";
                }

                if (this.emp_homePhone_changed == true)
                {
                    if (df_emp_homePhone == null)
                    {
                        setClause = setClause + "emp_homePhone=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_homePhone=N'" + EscapeSql(df_emp_homePhone) + "'" + ",";
                }

                if (this.emp_mobile_changed == true)
                {
                    if (df_emp_mobile == null)
                    {
                        setClause = setClause + "emp_mobile=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_mobile=N'" + EscapeSql(df_emp_mobile) + "'" + ",";
                }

                if (this.emp_address_changed == true)
                {
                    if (df_emp_address == null)
                    {
                        setClause = setClause + "emp_address=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_address=N'" + EscapeSql(df_emp_address) + "'" + ",";
                }

                if (this.emp_email_changed == true)
                {
                    if (df_emp_email == null)
                    {
                        setClause = setClause + "emp_email=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_email=N'" + EscapeSql(df_emp_email) + "'" + ",";
                }

                if (this.emp_worksin_changed == true)
                {
                    if (df_emp_worksin == null)
                    {
                        setClause = setClause + "emp_worksin=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_worksin=N'" + df_emp_worksin.ToString() + "'" + ",";
                }

                if (this.emp_birthdate_changed == true)
                {
                    if (df_emp_birthdate == null)
                    {
                        setClause = setClause + "emp_birthdate=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_birthdate=N'" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd'T'HH:mm:ss.fff}", df_emp_birthdate) + "'" + ",";
                }

                if (this.emp_image_changed == true)
                {
                    if (df_emp_image == null)
                    {
                        setClause = setClause + "emp_image=null" + (",");
                    }
                    else
                        setClause = setClause + "emp_image=N'" + df_emp_image.ToString() + "'" + ",";
                }

                // As in AddSqlCommands, this early return queues nothing, so neither list grows.
                if (setClause == "")
                    return true;
                cmd = cmd + setClause;
                if (cmd[cmd.Length - 1] == ',')
                    cmd = cmd.Substring(0, cmd.Length - 1);

                whereClause = " WHERE ";
                whereClause = whereClause + "emp_id='" + df_emp_id.ToString() + "'" + " AND ";
                // Cuts the trailing " AND " so the clause ends with the single emp_id comparison.
                whereClause = whereClause.Substring(0, whereClause.Length - 5);
                cmd = cmd + whereClause;

                //Save cmd into SQL cmd buffer
                transactions.Add(cmd);
                parameters.Add(val);

                oldData.emp_id = emp_id;
                oldData.emp_name = emp_name;
                oldData.emp_title = emp_title;
                oldData.emp_login = emp_login;
                oldData.emp_pwd = emp_pwd;
                oldData.emp_homePhone = emp_homePhone;
                oldData.emp_mobile = emp_mobile;
                oldData.emp_address = emp_address;
                oldData.emp_email = emp_email;
                oldData.emp_worksin = emp_worksin;
                oldData.emp_birthdate = emp_birthdate;
                oldData.emp_image = emp_image;

                ResetChangesFlags();

                if (ClsFenmevik.replicationActive == true)
                    if (replicationActive == true)
                        if (val.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(cmd, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(cmd, val, ref transactions, ref parameters);

                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode == true)
                    MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode == true)
                    throw ex;
                else
                    return false;
            }
        }

        /// <summary>
        /// This switch is read by every write method in this file, together with
        /// ClsFenmevik.replicationActive. Being public and static, changing it affects all
        /// ClsEmployee instances at once. It starts as true.
        /// </summary>
        public static bool replicationActive = true;
        #endregion

        #region Old Data
        /// <summary>
        /// Serializable snapshot of the twelve column values last written or loaded. Add, Update
        /// and their queued forms copy into it after success, and the readers fill it alongside the
        /// live fields. Its defaults are 0 for emp_id and emp_title and null for the other fields.
        /// </summary>
        [Serializable]
        class OldData
        {
            public long emp_id = 0;
            public string emp_name;
            public int emp_title = 0;
            public string emp_login;
            public string emp_pwd;
            public string emp_homePhone;
            public string emp_mobile;
            public string emp_address;
            public string emp_email;
            public Nullable<long> emp_worksin = null;
            public Nullable<System.DateTime> emp_birthdate = null;
            public Nullable<long> emp_image = null;
        }
        #endregion

        #region Defining Column Names constants for employee class
        /// <summary>
        /// Each getter returns text identical to its own name, which is also the column name
        /// written into the SQL in this file. Callers can use them to build condition strings for
        /// GetRecord and GetRecords.
        /// </summary>
        public static class Column_Names
        {
            public static string emp_id
            {
                get
                {
                    return "emp_id";
                }
            }
            public static string emp_name
            {
                get
                {
                    return "emp_name";
                }
            }
            public static string emp_title
            {
                get
                {
                    return "emp_title";
                }
            }
            public static string emp_login
            {
                get
                {
                    return "emp_login";
                }
            }
            public static string emp_pwd
            {
                get
                {
                    return "emp_pwd";
                }
            }
            public static string emp_homePhone
            {
                get
                {
                    return "emp_homePhone";
                }
            }
            public static string emp_mobile
            {
                get
                {
                    return "emp_mobile";
                }
            }
            public static string emp_address
            {
                get
                {
                    return "emp_address";
                }
            }
            public static string emp_email
            {
                get
                {
                    return "emp_email";
                }
            }
            public static string emp_worksin
            {
                get
                {
                    return "emp_worksin";
                }
            }
            public static string emp_birthdate
            {
                get
                {
                    return "emp_birthdate";
                }
            }
            public static string emp_image
            {
                get
                {
                    return "emp_image";
                }
            }
        }
        #endregion

        #region Functions
        public static partial class Functions
        {
            #region GetRecord

            /// <summary>
            /// Runs SELECT * on employee with the caller's condition and fills a new ClsEmployee
            /// from the first row only. There are three outcomes: true with an object, true with
            /// null when no row matched, and false with null on failure, unless debugExceptionsMode
            /// rethrows.
            /// </summary>
            public static bool GetRecord(string condition, out ClsEmployee employee)
            {
                employee = new ClsEmployee();
                string cmd = "SELECT * FROM [employee]";
                // The condition is appended as raw SQL after WHERE, so it must be a complete
                // expression such as emp_id='7'. An empty condition leaves a bare WHERE at the end
                // of the statement.
                cmd = cmd + (" WHERE " + condition);

                GenericDBEngine.SqlEngine sqlEngine;
                System.Data.SqlClient.SqlDataReader reader;

                try
                {
                    // Opens its own SqlEngine with connectionString for this read. GetRecords uses
                    // the shared ClsFenmevik.sqlEngine instead.
                    sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(cmd, out reader))
                        throw (new Exception("Error in Get function"));
                    // Only the first row is read, and any further rows that match the condition
                    // are ignored.
                    if (reader.Read())
                    {

                        // For each column, a database NULL maps to the field's default: 0 for
                        // emp_id and emp_title, null for the others. The value is then copied into
                        // oldData so the snapshot matches the row that was read.
                        if (!Convert.IsDBNull(reader["emp_id"]))
                        {
                            // Values pass through ToString and are parsed back, so a bigint 42
                            // becomes "42" and then 42L.
                            employee.emp_id = Convert.ToInt64(reader["emp_id"].ToString());
                        }
                        else
                            employee.emp_id = 0;
                        employee.oldData.emp_id = employee.emp_id;

                        if (!Convert.IsDBNull(reader["emp_name"]))
                        {
                            employee.emp_name = Convert.ToString(reader["emp_name"].ToString());
                        }
                        else
                            employee.emp_name = null;
                        employee.oldData.emp_name = employee.emp_name;

                        if (!Convert.IsDBNull(reader["emp_title"]))
                        {
                            // emp_title is parsed with Convert.ToInt32 and the other numeric
                            // columns with Convert.ToInt64, matching the int and long fields of
                            // OldData.
                            employee.emp_title = Convert.ToInt32(reader["emp_title"].ToString());
                        }
                        else
                            employee.emp_title = 0;
                        employee.oldData.emp_title = employee.emp_title;

                        if (!Convert.IsDBNull(reader["emp_login"]))
                        {
                            employee.emp_login = Convert.ToString(reader["emp_login"].ToString());
                        }
                        else
                            employee.emp_login = null;
                        employee.oldData.emp_login = employee.emp_login;

                        if (!Convert.IsDBNull(reader["emp_pwd"]))
                        {
                            employee.emp_pwd = Convert.ToString(reader["emp_pwd"].ToString());
                        }
                        else
                            employee.emp_pwd = null;
                        employee.oldData.emp_pwd = employee.emp_pwd;

                        if (!Convert.IsDBNull(reader["emp_homePhone"]))
                        {
                            employee.emp_homePhone = Convert.ToString(reader["emp_homePhone"].ToString());
                        }
                        else
                            employee.emp_homePhone = null;
                        employee.oldData.emp_homePhone = employee.emp_homePhone;

                        if (!Convert.IsDBNull(reader["emp_mobile"]))
                        {
                            employee.emp_mobile = Convert.ToString(reader["emp_mobile"].ToString());
                        }
                        else
                            employee.emp_mobile = null;
                        employee.oldData.emp_mobile = employee.emp_mobile;

                        if (!Convert.IsDBNull(reader["emp_address"]))
                        {
                            employee.emp_address = Convert.ToString(reader["emp_address"].ToString());
                        }
                        else
                            employee.emp_address = null;
                        employee.oldData.emp_address = employee.emp_address;

                        if (!Convert.IsDBNull(reader["emp_email"]))
                        {
                            employee.emp_email = Convert.ToString(reader["emp_email"].ToString());
                        }
                        else
                            employee.emp_email = null;
                        employee.oldData.emp_email = employee.emp_email;

                        if (!Convert.IsDBNull(reader["emp_worksin"]))
                        {
                            // emp_worksin and emp_image fall back to null on a database NULL,
                            // whereas emp_id and emp_title fall back to 0.
                            employee.emp_worksin = Convert.ToInt64(reader["emp_worksin"].ToString());
                        }
                        else
                            employee.emp_worksin = null;
                        employee.oldData.emp_worksin = employee.emp_worksin;

                        if (!Convert.IsDBNull(reader["emp_birthdate"]))
                        {
                            // Dates also make a round trip through text: the column value's
                            // ToString output is parsed again by Convert.ToDateTime.
                            employee.emp_birthdate = Convert.ToDateTime(reader["emp_birthdate"].ToString());
                        }
                        else
                            employee.emp_birthdate = null;
                        employee.oldData.emp_birthdate = employee.emp_birthdate;

                        if (!Convert.IsDBNull(reader["emp_image"]))
                        {
                            employee.emp_image = Convert.ToInt64(reader["emp_image"].ToString());
                        }
                        else
                            employee.emp_image = null;
                        employee.oldData.emp_image = employee.emp_image;

                        // Runs only after all twelve fields and their snapshot copies have been
                        // set.
                        employee.ResetChangesFlags();
                    }
                    else
                        employee = null;
                    // The reader is closed on the success path, including when no row was found.
                    reader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode == true)
                        MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode == true)
                        throw ex;
                    else
                    {
                        // On a handled failure the out value is set to null, so a partly filled
                        // object is never handed back.
                        employee = null;
                        return false;
                    }
                }
            }
            #endregion

            #region GetRecords

            /// <summary>
            /// Uses the same query shape as GetRecord but reads every matching row. It builds one
            /// ClsEmployee per row, each with its own snapshot, and adds them to employeeRecords in
            /// reader order.
            /// </summary>
            public static bool GetRecords(string condition, out System.Collections.ArrayList employeeRecords)
            {
                // The list is created before the query runs. On a handled failure the caller
                // therefore gets false along with whatever rows were added before the error,
                // possibly none.
                employeeRecords = new System.Collections.ArrayList();
                ClsFenmevik.ClsEmployee employee;
                string cmd = "SELECT * FROM [employee]";
                cmd = cmd + (" WHERE " + condition);

                System.Data.SqlClient.SqlDataReader reader;

                try
                {
                    // Reads through the shared ClsFenmevik.sqlEngine rather than opening a new
                    // engine as GetRecord does.
                    if (!ClsFenmevik.sqlEngine.ReadData(cmd, out reader))
                        throw (new Exception("Error in Get function"));
                    while (reader.Read())
                    {
                        // A new object is created for each row, so list entries never share live
                        // fields or snapshots.
                        employee = new ClsFenmevik.ClsEmployee();
                        if (!Convert.IsDBNull(reader["emp_id"]))
                        {
                            employee.emp_id = Convert.ToInt64(reader["emp_id"].ToString());
                        }
                        else
                            employee.emp_id = 0;
                        employee.oldData.emp_id = employee.emp_id;

                        if (!Convert.IsDBNull(reader["emp_name"]))
                        {
                            employee.emp_name = Convert.ToString(reader["emp_name"].ToString());
                        }
                        else
                            employee.emp_name = null;
                        employee.oldData.emp_name = employee.emp_name;

                        if (!Convert.IsDBNull(reader["emp_title"]))
                        {
                            employee.emp_title = Convert.ToInt32(reader["emp_title"].ToString());
                        }
                        else
                            employee.emp_title = 0;
                        employee.oldData.emp_title = employee.emp_title;

                        if (!Convert.IsDBNull(reader["emp_login"]))
                        {
                            employee.emp_login = Convert.ToString(reader["emp_login"].ToString());
                        }
                        else
                            employee.emp_login = null;
                        employee.oldData.emp_login = employee.emp_login;

                        if (!Convert.IsDBNull(reader["emp_pwd"]))
                        {
                            employee.emp_pwd = Convert.ToString(reader["emp_pwd"].ToString());
                        }
                        else
                            employee.emp_pwd = null;
                        employee.oldData.emp_pwd = employee.emp_pwd;

                        if (!Convert.IsDBNull(reader["emp_homePhone"]))
                        {
                            employee.emp_homePhone = Convert.ToString(reader["emp_homePhone"].ToString());
                        }
                        else
                            employee.emp_homePhone = null;
                        employee.oldData.emp_homePhone = employee.emp_homePhone;

                        if (!Convert.IsDBNull(reader["emp_mobile"]))
                        {
                            employee.emp_mobile = Convert.ToString(reader["emp_mobile"].ToString());
                        }
                        else
                            employee.emp_mobile = null;
                        employee.oldData.emp_mobile = employee.emp_mobile;

                        if (!Convert.IsDBNull(reader["emp_address"]))
                        {
                            employee.emp_address = Convert.ToString(reader["emp_address"].ToString());
                        }
                        else
                            employee.emp_address = null;
                        employee.oldData.emp_address = employee.emp_address;

                        if (!Convert.IsDBNull(reader["emp_email"]))
                        {
                            employee.emp_email = Convert.ToString(reader["emp_email"].ToString());
                        }
                        else
                            employee.emp_email = null;
                        employee.oldData.emp_email = employee.emp_email;

                        if (!Convert.IsDBNull(reader["emp_worksin"]))
                        {
                            employee.emp_worksin = Convert.ToInt64(reader["emp_worksin"].ToString());
                        }
                        else
                            employee.emp_worksin = null;
                        employee.oldData.emp_worksin = employee.emp_worksin;

                        if (!Convert.IsDBNull(reader["emp_birthdate"]))
                        {
                            employee.emp_birthdate = Convert.ToDateTime(reader["emp_birthdate"].ToString());
                        }
                        else
                            employee.emp_birthdate = null;
                        employee.oldData.emp_birthdate = employee.emp_birthdate;

                        if (!Convert.IsDBNull(reader["emp_image"]))
                        {
                            employee.emp_image = Convert.ToInt64(reader["emp_image"].ToString());
                        }
                        else
                            employee.emp_image = null;
                        employee.oldData.emp_image = employee.emp_image;

                        employee.ResetChangesFlags();
                        // Each entry is added only after all its columns are set and
                        // ResetChangesFlags has run, so every object in the list is complete.
                        employeeRecords.Add(employee);
                    }
                    reader.Close();
                    // Returns true even for zero rows, so an empty list means nothing matched the
                    // condition.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode == true)
                        MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode == true)
                        throw ex;
                    else
                    {
                        // No rethrow was asked for, so the failure is reported as false and
                        // employeeRecords keeps the rows already added.
                        return false;
                    }
                }
            }
            #endregion
        }
        #endregion
    }
    #endregion

    #endregion
}
