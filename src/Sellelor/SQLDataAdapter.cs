namespace Sellelor
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.IO;
    using System.Windows.Forms;

    public class SQLDataAdapter
    {
        private System.Data.SqlClient.SqlDataAdapter _Adapter = new System.Data.SqlClient.SqlDataAdapter();
        private DataView _added = new DataView();
        private System.Data.SqlClient.SqlCommand _com1 = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlConnection _connection = new System.Data.SqlClient.SqlConnection();
        private long _currentid;
        private DataView _deleted = new DataView();
        private string _OtherClientsSelect;
        private static long[] _OtherIds = new long[1];
        private DataView _updates = new DataView();
        private string Branchestransactions;
        private static long Increment;
        private bool MultiBranching;
        private static long Seed;
        private string transactions;
        private static long TransMaxId;

        static SQLDataAdapter()
        {
            _OtherIds = new long[] { 0L };
        }

        public SQLDataAdapter(System.Data.SqlClient.SqlDataAdapter SqlAdapter)
        {
            this.transactions = "transactions";
            this.Branchestransactions = "BranchesTransactions";
            this._currentid = 2L;
            this.MultiBranching = true;
            this._OtherClientsSelect = "Select br_id FROM branch WHERE br_active = 1 AND br_id!=1";
            if (SqlAdapter == null)
            {
                throw new Exception("SqlDataAdapter not assigned ");
            }
            this._Adapter = SqlAdapter;
            if (this._Adapter.SelectCommand != null)
            {
                this._connection = this._Adapter.SelectCommand.Connection;
            }
            else if (this._Adapter.InsertCommand != null)
            {
                this._connection = this._Adapter.InsertCommand.Connection;
            }
            else if (this._Adapter.UpdateCommand != null)
            {
                this._connection = this._Adapter.UpdateCommand.Connection;
            }
            else if (this._Adapter.DeleteCommand != null)
            {
                this._connection = this._Adapter.DeleteCommand.Connection;
            }
            this.init();
        }

        public SQLDataAdapter(long BranchID)
        {
            this.transactions = "transactions";
            this.Branchestransactions = "BranchesTransactions";
            this._currentid = 2L;
            this.MultiBranching = true;
            this._OtherClientsSelect = "Select br_id FROM branch WHERE br_active = 1 AND br_id!=1";
            this.init();
        }

        public void FullUpdate(DataTable table)
        {
            object obj2;
            int num = 0;
            string str = "";
            str = str + this.TimeStamp(table.TableName + ": Begin Full updates");
            if (!this.MultiBranching)
            {
                try
                {
                    this._Adapter.Update(table);
                }
                catch (DBConcurrencyException exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }
            else
            {
                str = str + this.TimeStamp(table.TableName + ": before view ");
                str = str + this.TimeStamp(table.TableName + ": after view");
                str = str + this.TimeStamp(table.TableName + ": Branch IDs Open connection");
                this._com1 = this._connection.CreateCommand();
                this._com1.CommandText = this._OtherClientsSelect;
                if (this._connection.State != ConnectionState.Open)
                {
                    this._connection.Open();
                }
                SqlDataReader reader = this._com1.ExecuteReader();
                _OtherIds = new long[100];
                str = str + this.TimeStamp(table.TableName + ": Branch IDs Pull");
                while (reader.Read())
                {
                    _OtherIds[num] = reader.GetInt64(0);
                    num++;
                }
                reader.Close();
                str = str + this.TimeStamp(table.TableName + ": Branch IDs Done");
                this._connection.Close();
                str = str + this.TimeStamp(table.TableName + ": Inserts...");
                string str2 = "INSERT INTO [" + table.TableName + "] (";
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    str2 = str2 + table.Columns[j].ColumnName + ",";
                }
                str2 = str2.Substring(0, str2.Length - 1) + ") VALUES (";
                this._added = new DataView(table, "", "", DataViewRowState.Added);
                string text3 = str2;
                byte[] buffer = new byte[10];
                for (int i = 0; i < this._added.Count; i++)
                {
                    System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(Octopus.Properties.Settings.Default.Valdaren_DB1ConnectionString);
                    System.Data.SqlClient.SqlCommand ReplicationCmdTrans = conn.CreateCommand();
                    System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                    if (table.TableName != "Item_image")
                    {
                        for (int k = 0; k < table.Columns.Count; k++)
                        {
                            if ((this._added[i][table.Columns[k].ToString()] == null) || (this._added[i][table.Columns[k].ToString()].ToString() == ""))
                            {
                                str2 = str2 + "Null,";
                            }
                            else if (((table.Columns[k].DataType == Type.GetType("System.DateTime")) || (table.Columns[k].DataType == Type.GetType("System.String"))) || ((table.Columns[k].DataType == Type.GetType("System.Char")) || (table.Columns[k].DataType == Type.GetType("System.Boolean"))))
                            {
                                obj2 = str2;
                                str2 = string.Concat(new object[] { obj2, "''", Convert.ToString(this._added[i][table.Columns[k].ToString()]).Replace("'", "''''"), "'',"});
                            }
                            else
                            {
                                str2 = str2 + this._added[i][table.Columns[k].ToString()]?.ToString() + ",";
                            }
                        }
                        str2 = str2.Substring(0, str2.Length - 1) + ")";
                        object num9 = GetNextId();
                        this._com1 = this._connection.CreateCommand();
                        this._com1.CommandText = "INSERT INTO " + this.transactions + " (id,trans,date) VALUES(" + num9.ToString() + ",'" + str2 + "'," + DateTime.Now.Ticks.ToString() + ")";
                        this._connection.Open();
                        this._com1.ExecuteNonQuery();
                        conn.Open();
                        cmd.CommandText = "INSERT INTO Replicated_Transactions (id,trans,date) VALUES(" + num9.ToString() + ",'" + str2 + "'," + DateTime.Now.Ticks.ToString() + ")";
                        cmd.ExecuteNonQuery();
                        for (int m = 0; m < num; m++)
                        {
                            this._com1.CommandText = "INSERT INTO " + this.Branchestransactions + "(transid,branchid) VALUES( " + num9.ToString() + "," + _OtherIds[m].ToString() + ")";
                            ReplicationCmdTrans.CommandText = "INSERT INTO Replicated_Branches_Transactions (Branch_Id,Transaction_Id)VALUES('" + _OtherIds[m].ToString() + "'," + num9.ToString() + ")";
                            this._com1.ExecuteNonQuery();
                            ReplicationCmdTrans.ExecuteNonQuery();
                        }
                        conn.Close();
                        this._connection.Close();
                        str2 = text3;
                    }
                    else
                    {
                        object obj3 = GetNextId();
                        string text4 = "INSERT INTO item_image VALUES(" + this._added[i][0].ToString() + ",@ShImage" + ")";
                        this._com1.CommandText = "INSERT INTO  " + this.transactions + " (id,trans,date,image) VALUES(" + obj3.ToString() + ",'" + text4 + "'," + DateTime.Now.Ticks.ToString() + ",@SellelorImage_" + obj3.ToString() + ")";
                        System.Data.SqlClient.SqlParameter parameter1 = new System.Data.SqlClient.SqlParameter
                        {
                            ParameterName = "@SellelorImage_" + obj3.ToString(),
                            SqlDbType = System.Data.SqlDbType.Binary,
                            Value = (byte[])this._added[i][1],
                            Size = ((byte[])this._added[i][1]).Length
                        };
                        System.Data.SqlClient.SqlParameter parameter2 = new System.Data.SqlClient.SqlParameter
                        {
                            ParameterName = "@SellelorImage_" + obj3.ToString(),
                            SqlDbType = System.Data.SqlDbType.Binary,
                            Value = (byte[])this._added[i][1],
                            Size = ((byte[])this._added[i][1]).Length
                        };
                        this._com1.Parameters.AddRange(new object[] { parameter1 });
                        cmd.Parameters.Add(parameter2);
                        this._connection.Open();
                        this._com1.ExecuteNonQuery();
                        conn.Open();
                        cmd.CommandText = "INSERT INTO Replicated_Transactions  (id,trans,date,image) VALUES(" + obj3.ToString() + ",'" + text4 + "'," + DateTime.Now.Ticks.ToString() + ",@SellelorImage_" + obj3.ToString() + ")";
                        cmd.ExecuteNonQuery();
                        for (int n = 0; n < num; n++)
                        {
                            this._com1.CommandText = "INSERT INTO " + this.Branchestransactions + " VALUES( " + obj3.ToString() + "," + _OtherIds[n].ToString() + ")";
                            ReplicationCmdTrans.CommandText = "INSERT INTO Replicated_Branches_Transactions (Branch_Id,Transaction_Id)VALUES('" + _OtherIds[n].ToString() + "'," + obj3.ToString() + ")";
                            this._com1.ExecuteNonQuery();
                            ReplicationCmdTrans.ExecuteNonQuery();
                        }
                        conn.Close();
                        this._connection.Close();
                    }
                }
                str = str + this.TimeStamp(table.TableName + ": Deletes...");
                this._deleted = new DataView(table, "", "", DataViewRowState.Deleted);
                str2 = "DELETE FROM [" + table.TableName + "] WHERE ";
                DataColumn[] primaryKey = table.PrimaryKey;
                string text5 = str2;
                for (int j = 0; j < this._deleted.Count; j++)
                {
                    System.Data.SqlClient.SqlConnection connection2 = new System.Data.SqlClient.SqlConnection(Octopus.Properties.Settings.Default.Valdaren_DB1ConnectionString);
                    System.Data.SqlClient.SqlCommand command3 = connection2.CreateCommand();
                    System.Data.SqlClient.SqlCommand command4 = connection2.CreateCommand();
                    if (((table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.DateTime")) || (table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.String"))) || ((table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.Char")) || (table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.Boolean"))))
                    {
                        obj2 = str2;
                        str2 = string.Concat(new object[] { obj2, primaryKey[0].ColumnName, "=''", Convert.ToString(this._deleted[j][primaryKey[0].ColumnName]).Replace("'", "''''"), "''" });
                    }
                    else
                    {
                        obj2 = str2;
                        str2 = string.Concat(new object[] { obj2, primaryKey[0].ColumnName, "=", this._deleted[j][primaryKey[0].ColumnName] });
                    }
                    for (int num7 = 1; num7 < primaryKey.Length; num7++)
                    {
                        if (((table.Columns[primaryKey[num7].ToString()].DataType == Type.GetType("System.DateTime")) || (table.Columns[primaryKey[num7].ToString()].DataType == Type.GetType("System.String"))) || ((table.Columns[primaryKey[num7].ToString()].DataType == Type.GetType("System.Char")) || (table.Columns[primaryKey[num7].ToString()].DataType == Type.GetType("System.Boolean"))))
                        {
                            obj2 = str2;
                            str2 = string.Concat(new object[] { obj2, " AND ", primaryKey[num7].ColumnName, "=''", Convert.ToString(this._deleted[j][primaryKey[num7].ColumnName]).Replace("'", "''''"), "''" });
                        }
                        else
                        {
                            obj2 = str2;
                            str2 = string.Concat(new object[] { obj2, " AND ", primaryKey[num7].ColumnName, "=", this._deleted[j][primaryKey[num7].ColumnName] });
                        }
                    }
                    object num10 = GetNextId();
                    this._com1 = this._connection.CreateCommand();
                    this._com1.CommandText = "INSERT INTO  " + this.transactions + " (id,trans,date) VALUES(" + num10.ToString() + ",'" + str2 + "'," + DateTime.Now.Ticks.ToString() + ")";
                    command4.CommandText = "INSERT INTO Replicated_Transactions (id,trans,date) VALUES(" + num10.ToString() + ",'" + str2 + "'," + DateTime.Now.Ticks.ToString() + ")";
                    this._connection.Open();
                    connection2.Open();
                    this._com1.ExecuteNonQuery();
                    command4.ExecuteNonQuery();
                    for (int num6 = 0; num6 < num; num6++)
                    {
                        this._com1.CommandText = "INSERT INTO " + this.Branchestransactions + "(transid,branchid) VALUES( " + num10.ToString() + "," + _OtherIds[num6].ToString() + ")";
                        command3.CommandText = "INSERT INTO Replicated_Branches_Transactions (Branch_Id,Transaction_Id)VALUES('" + _OtherIds[num6].ToString() + "'," + num10.ToString() + ")";
                        this._com1.ExecuteNonQuery();
                        command3.ExecuteNonQuery();
                    }
                    connection2.Close();
                    this._connection.Close();
                    str2 = text5;
                }
                str = str + this.TimeStamp(table.TableName + ": Begin updates");
                this._updates = new DataView(table, "", "", DataViewRowState.ModifiedCurrent);
                DataView view = new DataView(table, "", "", DataViewRowState.ModifiedOriginal);
                str2 = "UPDATE [" + table.TableName + "] SET ";
                string text6 = str2;
                bool flag = false;
                if (table.TableName == "Item_image")
                {
                    System.Data.SqlClient.SqlConnection connection4 = new System.Data.SqlClient.SqlConnection(Octopus.Properties.Settings.Default.Valdaren_DB1ConnectionString);
                    System.Data.SqlClient.SqlCommand command6 = connection4.CreateCommand();
                    System.Data.SqlClient.SqlCommand command7 = connection4.CreateCommand();
                    for (int num11 = this._updates.Count - 1; num11 >= 0; num11--)
                    {
                        flag = false;
                        this._com1 = this._connection.CreateCommand();
                        object num14 = GetNextId();
                        string text7 = "UPDATE item_image SET image=@ShImage WHERE image_id=" + this._updates[num11][0].ToString();
                        this._com1.CommandText = "INSERT INTO  " + this.transactions + " (id,trans,date,image) VALUES(" + num14.ToString() + ",'" + text7 + "'," + DateTime.Now.Ticks.ToString() + ",@SellelorImage_" + num14.ToString() + ")";
                        command7.CommandText = "INSERT INTO  Replicated_Transactions (id,trans,date,image) VALUES(" + num14.ToString() + ",'" + text7 + "'," + DateTime.Now.Ticks.ToString() + ",@SellelorImage_" + num14.ToString() + ")";
                        System.Data.SqlClient.SqlParameter parameter3 = new System.Data.SqlClient.SqlParameter
                        {
                            ParameterName = "@SellelorImage_" + num14.ToString(),
                            SqlDbType = System.Data.SqlDbType.Binary,
                            Value = (byte[])this._updates[num11][1],
                            Size = ((byte[])this._updates[num11][1]).Length
                        };
                        System.Data.SqlClient.SqlParameter parameter4 = new System.Data.SqlClient.SqlParameter
                        {
                            ParameterName = "@SellelorImage_" + num14.ToString(),
                            SqlDbType = System.Data.SqlDbType.Binary,
                            Value = (byte[])this._updates[num11][1],
                            Size = ((byte[])this._updates[num11][1]).Length
                        };
                        command7.Parameters.Add(parameter4);
                        this._com1.Parameters.AddRange(new object[] { parameter3 });
                        this._connection.Open();
                        connection4.Open();
                        this._com1.ExecuteNonQuery();
                        command7.ExecuteNonQuery();
                        for (int num12 = 0; num12 < num; num12++)
                        {
                            this._com1.CommandText = "INSERT INTO " + this.Branchestransactions + " VALUES( " + num14.ToString() + "," + _OtherIds[num12].ToString() + ")";
                            command6.CommandText = "INSERT INTO Replicated_Branches_Transactions (Branch_Id,Transaction_Id)VALUES('" + _OtherIds[num12].ToString() + "'," + num14.ToString() + ")";
                            command6.ExecuteNonQuery();
                            this._com1.ExecuteNonQuery();
                        }
                        connection4.Close();
                        this._connection.Close();
                    }
                }
                else
                {
                    System.Data.SqlClient.SqlConnection connection5 = new System.Data.SqlClient.SqlConnection(Octopus.Properties.Settings.Default.Valdaren_DB1ConnectionString);
                    System.Data.SqlClient.SqlCommand command8 = connection5.CreateCommand();
                    System.Data.SqlClient.SqlCommand command9 = connection5.CreateCommand();
                    for (int num15 = this._updates.Count - 1; num15 >= 0; num15--)
                    {
                        flag = false;
                        string text8 = "";
                        if ((table.TableName == "item") || (table.TableName == "branch_items"))
                        {
                            flag = true;
                        }
                        for (int num16 = 1; num16 < table.Columns.Count; num16++)
                        {
                            if (this._updates[num15][num16].GetHashCode() != view[num15][num16].GetHashCode())
                            {
                                if ((this._updates[num15][table.Columns[num16].ToString()] == null) || (this._updates[num15][table.Columns[num16].ToString()].ToString() == ""))
                                {
                                    text8 = text8 + ((text8 == "") ? "" : " , ");
                                    text8 = text8 + table.Columns[num16].ColumnName + "=Null";
                                }
                                else if (((table.Columns[num16].DataType == Type.GetType("System.DateTime")) || (table.Columns[num16].DataType == Type.GetType("System.String"))) || ((table.Columns[num16].DataType == Type.GetType("System.Char")) || (table.Columns[num16].DataType == Type.GetType("System.Boolean"))))
                                {
                                    text8 = text8 + ((text8 == "") ? "" : " , ");
                                    obj2 = text8;
                                    text8 = string.Concat(new object[] { obj2, table.Columns[num16].ColumnName, "=''", Convert.ToString(this._updates[num15][table.Columns[num16].ColumnName]).Replace("'", "''''"), "''" });
                                }
                                else if (table.Columns[num16].DataType == Type.GetType("System.Byte[]"))
                                {
                                    text8 = text8 + ((text8 == "") ? "" : " , ");
                                    text8 = text8 + table.Columns[num16].ColumnName + "=" + this.ToChar((byte[])this._updates[num15][table.Columns[num16].ToString()]);
                                }
                                else if ((table.TableName == "item") && (table.Columns[num16].ColumnName == "item_count"))
                                {
                                    int num17 = ((int)this._updates[num15][5]) - ((int)view[num15][5]);
                                    text8 = text8 + ((text8 == "") ? "" : " , ");
                                    text8 = text8 + table.Columns[num16].ColumnName + " = " + table.Columns[num16].ColumnName + " + " + num17.ToString();
                                    flag = true;
                                }
                                else if ((table.TableName == "branch_items") && (table.Columns[num16].ColumnName == "bri_item_count"))
                                {
                                    int num18 = ((int)this._updates[num15][2]) - ((int)view[num15][2]);
                                    text8 = text8 + ((text8 == "") ? "" : " , ");
                                    text8 = text8 + table.Columns[num16].ColumnName + " = " + table.Columns[num16].ColumnName + " + " + num18.ToString();
                                    flag = true;
                                }
                                else
                                {
                                    text8 = text8 + ((text8 == "") ? "" : " , ");
                                    obj2 = text8;
                                    text8 = string.Concat(new object[] { obj2, table.Columns[num16].ColumnName, "=", this._updates[num15][table.Columns[num16].ColumnName] });
                                }
                            }
                        }
                        str2 = str2 + text8;
                        if (((table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.DateTime")) || (table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.String"))) || ((table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.Char")) || (table.Columns[primaryKey[0].ToString()].DataType == Type.GetType("System.Boolean"))))
                        {
                            obj2 = str2;
                            str2 = string.Concat(new object[] { obj2, " WHERE ", primaryKey[0].ColumnName, "=''", Convert.ToString(this._updates[num15][primaryKey[0].ColumnName]).Replace("'", "''''"), "''" });
                        }
                        else
                        {
                            obj2 = str2;
                            str2 = string.Concat(new object[] { obj2, " WHERE ", primaryKey[0].ColumnName, "=", this._updates[num15][primaryKey[0].ColumnName] });
                        }
                        for (int num19 = 1; num19 < primaryKey.Length; num19++)
                        {
                            if (((table.Columns[primaryKey[num19].ToString()].DataType == Type.GetType("System.DateTime")) || (table.Columns[primaryKey[num19].ToString()].DataType == Type.GetType("System.String"))) || ((table.Columns[primaryKey[num19].ToString()].DataType == Type.GetType("System.Char")) || (table.Columns[primaryKey[num19].ToString()].DataType == Type.GetType("System.Boolean"))))
                            {
                                obj2 = str2;
                                str2 = string.Concat(new object[] { obj2, " AND ", primaryKey[num19].ColumnName, "=''", Convert.ToString(this._updates[num15][primaryKey[num19].ColumnName]).Replace("'", "''''"), "''" });
                            }
                            else
                            {
                                obj2 = str2;
                                str2 = string.Concat(new object[] { obj2, " AND ", primaryKey[num19].ColumnName, "=", this._updates[num15][primaryKey[num19].ColumnName] });
                            }
                        }
                        if (text8 != "")
                        {
                            object obj5 = GetNextId();
                            this._com1 = this._connection.CreateCommand();
                            this._com1.CommandText = "INSERT INTO  " + this.transactions + " (id,trans,date) VALUES(" + obj5.ToString() + ",'" + str2 + "'," + DateTime.Now.Ticks.ToString() + ")";
                            command9.CommandText = "INSERT INTO  Replicated_Transactions (id,trans,date) VALUES(" + obj5.ToString() + ",'" + str2 + "'," + DateTime.Now.Ticks.ToString() + ")";
                            this._connection.Open();
                            connection5.Open();
                            try
                            {
                                this._com1.ExecuteNonQuery();
                                command9.ExecuteNonQuery();
                            }
                            catch (DBConcurrencyException exception2)
                            {
                                MessageBox.Show(exception2.Message + "2");
                            }
                            if (flag)
                            {
                                this._updates[num15].Row.AcceptChanges();
                                string str3 = str2;
                                this._com1.CommandText = str3.Replace("''", "'");
                                this._com1.ExecuteNonQuery();
                            }
                            for (int num20 = 0; num20 < num; num20++)
                            {
                                this._com1.CommandText = "INSERT INTO " + this.Branchestransactions + " (transid,branchid) VALUES( " + obj5.ToString() + "," + _OtherIds[num20].ToString() + ")";
                                command8.CommandText = "INSERT INTO Replicated_Branches_Transactions (Branch_Id,Transaction_Id)VALUES('" + _OtherIds[num20].ToString() + "'," + obj5.ToString() + ")";
                                try
                                {
                                    this._com1.ExecuteNonQuery();
                                    command8.ExecuteNonQuery();
                                }
                                catch (DBConcurrencyException exception3)
                                {
                                    MessageBox.Show(exception3.Message + "2");
                                }
                            }
                            connection5.Close();
                            this._connection.Close();
                        }
                        else if (flag)
                        {
                            this._updates[num15].Row.AcceptChanges();
                        }
                        str2 = text6;
                    }
                }
                str = str + this.TimeStamp(table.TableName + ": Done with trans");
                this._Adapter.ContinueUpdateOnError = true;
                this._Adapter.Update(table);
                if (table.HasErrors)
                {
                    DataRow[] rowArray = table.GetErrors();
                    DataRow[] rowArray2 = rowArray;
                    for (int num13 = 0; num13 < rowArray2.Length; num13++)
                    {
                        string str4 = rowArray2[num13].RowError.ToString() + table.TableName;
                        MessageBox.Show(str4);
                    }
                }
                str = str + this.TimeStamp(table.TableName + ": Done with updates");
                for (int num2 = this._added.Count - 1; num2 >= 0; num2--)
                {
                    if (!this._added[num2].Row.HasErrors)
                    {
                        this._added[num2].Row.AcceptChanges();
                    }
                }
                for (int num3 = this._deleted.Count - 1; num3 >= 0; num3--)
                {
                    if (!this._deleted[num3].Row.HasErrors)
                    {
                        this._deleted[num3].Row.AcceptChanges();
                    }
                }
                for (int num4 = this._updates.Count - 1; num4 >= 0; num4--)
                {
                    if (!this._updates[num4].Row.HasErrors)
                    {
                        this._updates[num4].Row.AcceptChanges();
                    }
                }
            }
        }

        private static string GetCurrentRegValue(string TableName)
        {
            string str;
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("Tiffany");
                str = key.GetValue(TableName).ToString();
                // Closed so that the next read sees the value "reg add" wrote: under Mono an open
                // key keeps the values it first read.
                key.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                str = "";
            }
            return str;
        }

        private void init()
        {
            string[] strArray = ReadArr(System.Windows.Forms.Application.StartupPath + @"\boot.stt");
            if (strArray[0].ToLower() == "single")
            {
                this.MultiBranching = false;
            }
            else
            {
                this.MultiBranching = true;
            }
            this._currentid = long.Parse(strArray[1]);
            this._OtherClientsSelect = "Select br_id FROM branch WHERE br_active = 1 AND br_id!=" + this._currentid.ToString();
            string s = strArray[6];
            string[] strArray2 = s.Split(new char[] { ',' });
            Seed = TransMaxId = long.Parse(strArray2[0]);
            Increment = long.Parse(strArray2[1]);
            TransMaxId = long.Parse(strArray2[2]);
        }

        private static string Read(string FileName)
        {
            FileStream stream = new FileStream(FileName, FileMode.Open, FileAccess.Read);
            string text1 = "";
            for (int i = 0; i < stream.Length; i++)
            {
                byte num2 = (byte)stream.ReadByte();
                num2 = (byte)(num2 / 2);
                text1 = text1 + ((char)num2).ToString();
            }
            stream.Close();
            return text1;
        }

        private static string[] ReadArr(string FileName)
        {
            string str = Read(FileName);
            return str.Split(new char[] { '\n' });
        }

        public string TimeStamp(string msg)
        {
            return (DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString() + ":" + DateTime.Now.Millisecond.ToString() + " ==> " + msg + "\n");
        }

        public string ToChar(byte[] arr)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder("0x", 0x989680);
            for (int i = 0; i < arr.Length; i++)
            {
                builder.Append(arr[i].ToString("X2"));
            }
            return builder.ToString();
        }

        private static void updateReg(string TableName, string val)
        {
            try
            {
                System.Diagnostics.Process process1 = new System.Diagnostics.Process();
                process1.StartInfo = new System.Diagnostics.ProcessStartInfo("reg", "add HKLM\\software\\Tiffany /v " + TableName + " /d " + val.ToString() + " /f");
                process1.StartInfo.CreateNoWindow = true;
                process1.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                process1.Start();
                process1.WaitForExit();
                if (process1.ExitCode != 0)
                {
                    throw new Exception("Unable to store registry value " + TableName);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                throw;
            }
        }

        public static long GetNextId()
        {
            long num = long.Parse(GetCurrentRegValue("transactions"));
            num += Increment;
            if (num >= TransMaxId)
            {
                num = Seed;
            }
            updateReg("transactions", num.ToString());
            return num;
        }

        public void ExecuteNonQuery(string TableName, System.Data.OleDb.OleDbCommand NonQueryCommand)
        {
            OleDbConnection connection = NonQueryCommand.Connection;
            OleDbTransaction transaction = NonQueryCommand.Transaction;
            OleDbCommand command = connection.CreateCommand();
            command.Transaction = transaction;
            OleDbCommand command2 = connection.CreateCommand();
            command2.Transaction = transaction;
            OleDbCommand command3 = connection.CreateCommand();
            command3.Transaction = transaction;
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
            NonQueryCommand.ExecuteNonQuery();
            long nextId = GetNextId();
            command.CommandText = "INSERT INTO " + this.transactions + " (id,trans,date) VALUES(" + nextId.ToString() + ",'" + NonQueryCommand.CommandText.Replace("'", "''") + "'," + DateTime.Now.Ticks.ToString() + ")";
            command2.CommandText = "INSERT INTO Replicated_Transactions (id,trans,date) VALUES(" + nextId.ToString() + ",'" + NonQueryCommand.CommandText.Replace("'", "''") + "'," + DateTime.Now.Ticks.ToString() + ")";
            command3.CommandText = this._OtherClientsSelect;
            List<long> list = new List<long>();
            command.ExecuteNonQuery();
            command2.ExecuteNonQuery();
            OleDbDataReader reader = command3.ExecuteReader();
            while (reader.Read())
            {
                list.Add(reader.GetInt64(0));
            }
            reader.Close();
            for (int i = 0; i < list.Count; i++)
            {
                command.CommandText = "INSERT INTO " + this.Branchestransactions + "(transid,branchid) VALUES( " + nextId.ToString() + "," + list[i].ToString() + ")";
                command2.CommandText = "INSERT INTO Replicated_Branches_Transactions (Branch_Id,Transaction_Id)VALUES('" + list[i].ToString() + "'," + nextId.ToString() + ")";
                command.ExecuteNonQuery();
                command2.ExecuteNonQuery();
            }
        }

        public System.Data.SqlClient.SqlDataAdapter Adapter
        {
            get
            {
                return this._Adapter;
            }
            set
            {
                this._Adapter = value;
                if (this._Adapter.SelectCommand != null)
                {
                    this._connection = this._Adapter.SelectCommand.Connection;
                }
                else if (this._Adapter.UpdateCommand != null)
                {
                    this._connection = this._Adapter.UpdateCommand.Connection;
                }
                else if (this._Adapter.DeleteCommand != null)
                {
                    this._connection = this._Adapter.DeleteCommand.Connection;
                }
                else if (this._Adapter.InsertCommand != null)
                {
                    this._connection = this._Adapter.InsertCommand.Connection;
                }
                string[] strArray = ReadArr("boot.stt");
                if (strArray[0].ToLower() == "single")
                {
                    this.MultiBranching = false;
                }
                else
                {
                    this.MultiBranching = true;
                }
            }
        }

        public string BranchesTransactionsTableName
        {
            get
            {
                return this.Branchestransactions;
            }
            set
            {
                this.Branchestransactions = value;
            }
        }

        public System.Data.SqlClient.SqlConnection Connection
        {
            get
            {
                return this._connection;
            }
            set
            {
                this._connection = value;
            }
        }

        public long CurrentBranchId
        {
            get
            {
                return this._currentid;
            }
            set
            {
            }
        }

        public string OtherClientsSelectStatement
        {
            get
            {
                return this._OtherClientsSelect;
            }
            set
            {
                this._OtherClientsSelect = value;
            }
        }

        public string TransactionsTableName
        {
            get
            {
                return this.transactions;
            }
            set
            {
                this.transactions = value;
            }
        }
    }
}
