/*
 * Maps the item table to ClsItem objects in both directions. The Functions class reads rows into
 * new instances, and UpdateSqlCommands turns an instance's flagged columns back into one UPDATE
 * statement. Each read copies every column into both the current value and the private OldData
 * snapshot, so a freshly loaded object starts with old and current values equal. UpdateSqlCommands
 * runs no SQL itself: it appends the statement, a matching parameter list, optional replication
 * commands and any audit log commands to the caller's transactions and parameters lists, which the
 * caller later executes in order. Static switches here and in ClsValdaren_db1 decide whether
 * auditing and replication add those extra commands.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.SqlTypes;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsItem
        {
            /// <summary>
            /// Each property returns a column name exactly as written in the item table, so callers
            /// can build conditions without typing the literal. The fifteen names are the same
            /// fifteen columns that GetRecord and GetRecords read.
            /// </summary>
            public static class Column_Names
            {
                public static string item_id { get { return "item_id"; } }
                public static string item_type { get { return "item_type"; } }
                public static string item_name { get { return "item_name"; } }
                public static string item_cost { get { return "item_cost"; } }
                public static string item_price { get { return "item_price"; } }
                public static string item_dealer_price { get { return "item_dealer_price"; } }
                public static string item_count { get { return "item_count"; } }
                public static string item_supplier { get { return "item_supplier"; } }
                public static string item_active { get { return "item_active"; } }
                public static string item_image { get { return "item_image"; } }
                public static string item_isGroup { get { return "item_isGroup"; } }
                public static string item_BarCode { get { return "item_BarCode"; } }
                public static string item_Description { get { return "item_Description"; } }
                public static string item_ReorderPoint { get { return "item_ReorderPoint"; } }
                public static string item_Discount { get { return "item_Discount"; } }
            }


            /// <summary>
            /// Table-wide audit switch. A change is logged only when this flag, the global
            /// ClsValdaren_db1.audit and the column's own audit flag are all true. Because it is
            /// static, setting it false stops auditing for every ClsItem instance at once.
            /// </summary>
            public static bool audit_item = true;


            /// <summary>
            /// Table-level replication switch, checked together with
            /// ClsValdaren_db1.replicationActive. Both must be true for UpdateSqlCommands to queue
            /// replication commands, and being static it applies to all instances.
            /// </summary>
            public static bool replicationActive = true;



            /// <summary>
            /// Builds an UPDATE from the columns whose changed flag is set and appends it to
            /// transactions, with a parameter list at the same index in parameters. Returns true
            /// without adding anything when no column is flagged, true after queuing, and false
            /// when an exception is caught and not rethrown. Both lists are passed by ref and
            /// shared with the replication and audit helpers, which append their own commands after
            /// the UPDATE, so the caller must execute them in list order.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Column assignments and the WHERE clause are appended to this prefix. With
                // item_name and item_cost changed the result is UPDATE [item] SET
                // item_name=N'Box',item_cost=N'2.5' WHERE item_id='7'.
                String stm = "UPDATE [item] SET ";
                String condition = "";
                // Collects the comma-terminated assignments; if it is still empty after all the
                // column checks, no column was flagged.
                String fields = "";

                ClsValdaren_db1.ClsAudit_actions audit_actions;
                ClsValdaren_db1.ClsAudit_logs audit_log;
                // Audit entries are gathered here rather than queued at once, so they reach
                // transactions only after the UPDATE and any replication commands.
                ArrayList Audit_logs = new ArrayList();

                // Record id read once and written into log_rec_id of every audit entry built
                // below.
                long id = 0;

                try
                {
                    id = this.df_item_id;
                    // Stays empty in the steps shown. It is still added to parameters so the
                    // UPDATE keeps a paired entry, and its count picks which ReplicateSqlCommands
                    // overload runs.
                    ArrayList values = new ArrayList();
                    condition = "";
                    fields = "";
                    // Every column block follows one pattern. If the column's changed flag is set,
                    // its assignment is added to fields. Then, when auditing is on at all three
                    // levels, the audit action for this table and column is looked up and one log
                    // entry is built.
                    if (this.item_id_changed)
                    {
                        // Non-string columns are wrapped in N'…' like strings; the value's default
                        // string form is what reaches SQL.
                        fields += "item_id=N'" + this.df_item_id + "',";

                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_id)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            // The action row is found by table and column name, and its act_key
                            // ties the log entry to that action. GetRecord replaces audit_actions
                            // through its out argument.
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_id'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            // The action type is inferred from the values themselves. A new value
                            // printing as "0" counts as Delete, an old value printing as "0"
                            // counts as Insert, and anything else counts as Update.
                            if (this.df_item_id.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (this.oldData.item_id.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            // Only the new value is logged; the previous value stays in oldData
                            // and is not written to the entry.
                            audit_log.log_new_value = this.item_id + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            // Each entry is stamped with the local time when it is built, so
                            // entries from one call do not share a single timestamp.
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }
                    if (this.item_type_changed)
                    {
                        // Type ids are written in plain integer form, for example item_type=N'3'.
                        fields += "item_type=N'" + this.df_item_type + "',";

                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_type)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_type'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            if (this.df_item_type.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (this.oldData.item_type.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            audit_log.log_new_value = this.item_type + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }
                    if (this.item_name_changed)
                    {
                        // Text columns are the only ones whose single quotes are doubled, so Joe's
                        // becomes N'Joe''s' and stays inside the literal. A null name is written
                        // as an empty string, not as NULL.
                        fields += "item_name=N'" + (this.df_item_name ?? "").Replace("'", "''") + "',";

                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_name)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_name'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            // Text columns use IsNullOrEmpty instead of the "0" test. Clearing the
                            // name logs Delete, and filling a previously empty name logs Insert.
                            if (string.IsNullOrEmpty(this.df_item_name)) audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (string.IsNullOrEmpty(this.oldData.item_name)) audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            audit_log.log_new_value = this.item_name + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }
                    if (this.item_cost_changed)
                    {
                        // InvariantCulture keeps the decimal point as a dot, so 12.5 is written as
                        // 12.5 even where the current culture would print 12,5, which would not
                        // convert to the intended number.
                        fields += "item_cost=N'" + this.df_item_cost.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";

                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_cost)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_cost'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            // Traced for cost: old 0 and new 12.5 logs Insert; old 12.5 and new 0
                            // logs Delete; old 12.5 and new 14 logs Update.
                            if (this.df_item_cost.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (this.oldData.item_cost.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            audit_log.log_new_value = this.item_cost + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }
                    if (this.item_price_changed)
                    {
                        fields += "item_price=N'" + this.df_item_price.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";

                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_price)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_price'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            if (this.df_item_price.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (this.oldData.item_price.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            audit_log.log_new_value = this.item_price + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }
                    if (this.item_dealer_price_changed)
                    {
                        // A null dealer price is written as the bare keyword NULL without quotes.
                        // Otherwise .Value is formatted invariantly, so 9.75 gives
                        // item_dealer_price=N'9.75'.
                        fields += "item_dealer_price=" + (this.df_item_dealer_price == null ? "NULL" : "N'" + this.df_item_dealer_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'") + ",";
                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_dealer_price)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_dealer_price'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            // For a nullable value, ToString of null is an empty string, not "0".
                            // Clearing the dealer price therefore does not match the Delete test
                            // and falls through to the old-value test.
                            if (this.df_item_dealer_price.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (this.oldData.item_dealer_price.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            audit_log.log_new_value = this.item_dealer_price + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }
                    if (this.item_count_changed)
                    {
                        // Count is an int written in its default form, for example
                        // item_count=N'40'.
                        fields += "item_count=N'" + this.df_item_count + "',";

                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_count)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_count'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            if (this.df_item_count.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (this.oldData.item_count.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            audit_log.log_new_value = this.item_count + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }
                    if (this.item_supplier_changed)
                    {
                        fields += "item_supplier=N'" + this.df_item_supplier + "',";

                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_supplier)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_supplier'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            if (this.df_item_supplier.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (this.oldData.item_supplier.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            audit_log.log_new_value = this.item_supplier + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }
                    if (this.item_active_changed)
                    {
                        // item_active is a byte, so 1 becomes item_active=N'1'. Setting it to 0
                        // logs Delete under the rule above.
                        fields += "item_active=N'" + this.df_item_active + "',";

                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_active)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_active'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            if (this.df_item_active.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (this.oldData.item_active.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            audit_log.log_new_value = this.item_active + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }
                    if (this.item_image_changed)
                    {
                        // image, isGroup and BarCode are nullable. Null writes NULL without
                        // quotes; any other value is written in quotes in its default string form.
                        fields += "item_image=" + (this.df_item_image == null ? "NULL" : "N'" + this.df_item_image + "'") + ",";
                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_image)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_image'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            if (this.df_item_image.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (this.oldData.item_image.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            audit_log.log_new_value = this.item_image + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }
                    if (this.item_isGroup_changed)
                    {
                        // A null isGroup writes NULL and a value of 1 writes N'1'.
                        fields += "item_isGroup=" + (this.df_item_isGroup == null ? "NULL" : "N'" + this.df_item_isGroup + "'") + ",";
                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_isGroup)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_isGroup'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            if (this.df_item_isGroup.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (this.oldData.item_isGroup.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            audit_log.log_new_value = this.item_isGroup + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }
                    if (this.item_BarCode_changed)
                    {
                        fields += "item_BarCode=" + (this.df_item_BarCode == null ? "NULL" : "N'" + this.df_item_BarCode + "'") + ",";
                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_BarCode)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_BarCode'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            // As with the dealer price, a null BarCode prints as an empty string
                            // and so never counts as "0" here.
                            if (this.df_item_BarCode.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (this.oldData.item_BarCode.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            audit_log.log_new_value = this.item_BarCode + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }
                    if (this.item_Description_changed)
                    {
                        // Same quote doubling and null-to-empty handling as item_name.
                        fields += "item_Description=N'" + (this.df_item_Description ?? "").Replace("'", "''") + "',";

                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_Description)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_Description'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            if (string.IsNullOrEmpty(this.df_item_Description)) audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (string.IsNullOrEmpty(this.oldData.item_Description)) audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            audit_log.log_new_value = this.item_Description + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }

                    if (this.item_ReorderPoint_changed)
                    {
                        fields += "item_ReorderPoint=N'" + this.df_item_ReorderPoint + "',";

                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_ReorderPoint)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_ReorderPoint'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            if (this.df_item_ReorderPoint.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (this.oldData.item_ReorderPoint.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            audit_log.log_new_value = this.item_ReorderPoint + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }
                    if (this.item_Discount_changed)
                    {
                        // Discount is a double formatted invariantly, like cost and price.
                        fields += "item_Discount=N'" + this.df_item_Discount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (ClsValdaren_db1.audit && audit_item && this.audit_item_Discount)
                        {
                            audit_actions = new ClsValdaren_db1.ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='item' AND act_column_name='item_Discount'",
                                out audit_actions);
                            audit_log = new ClsValdaren_db1.ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            if (this.df_item_Discount.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            else if (this.oldData.item_Discount.ToString() == "0") audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            else audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                            audit_log.log_new_value = this.item_Discount + "";
                            audit_log.log_user_id = ClsValdaren_db1.auditUserId;
                            audit_log.log_rec_id = id;
                            audit_log.log_time = DateTime.Now;
                            Audit_logs.Add(audit_log);
                        }
                    }

                    // With no flagged column there is no statement, no audit entry and no
                    // replication. The lists stay untouched, and oldData and the change flags are
                    // left as they are.
                    if (fields == "") return true;

                    stm += fields;
                    // Every assignment ends with a comma, so the last one is cut off: SET
                    // a=N'1',b=N'2', becomes SET a=N'1',b=N'2'.
                    if (stm[stm.Length - 1] == ',') stm = stm.Substring(0, stm.Length - 1);

                    // Key conditions are joined with " AND " and the trailing five characters are
                    // then removed. " WHERE item_id='7' AND " becomes " WHERE item_id='7'",
                    // matching the row on the current df_item_id.
                    condition += " WHERE ";
                    condition += "item_id='" + this.df_item_id + "' AND ";

                    condition = condition.Substring(0, condition.Length - 5);

                    stm += condition;
                    // The statement and its parameter list are added together, so the two lists
                    // keep the UPDATE and its parameters at the same index.
                    transactions.Add(stm);
                    parameters.Add(values);
                    // oldData is refreshed right after queuing, before the statement is executed,
                    // so it holds the queued values rather than confirmed ones. Later calls
                    // compare against these values when choosing Insert or Update.
                    oldData.item_id = item_id;
                    oldData.item_type = item_type;
                    oldData.item_name = item_name;
                    oldData.item_cost = item_cost;
                    oldData.item_price = item_price;
                    oldData.item_dealer_price = item_dealer_price;
                    oldData.item_count = item_count;
                    oldData.item_supplier = item_supplier;
                    oldData.item_active = item_active;
                    oldData.item_image = item_image;
                    oldData.item_isGroup = item_isGroup;
                    oldData.item_BarCode = item_BarCode;
                    oldData.item_Description = item_Description;
                    oldData.item_ReorderPoint = item_ReorderPoint;
                    oldData.item_Discount = item_Discount;
                    // Called only after the statement is queued and oldData is refreshed.
                    this.ResetChangesFlags();
                    // Replication receives the finished statement text. The overload without
                    // values is used when the parameter list is empty, as it is for the statement
                    // built here.
                    if (ClsValdaren_db1.replicationActive && replicationActive)
                        if (values.Count == 0) ClsValdaren_db1.ReplicateSqlCommands(stm, ref transactions, ref parameters);
                        else ClsValdaren_db1.ReplicateSqlCommands(stm, values, ref transactions, ref parameters);
                    // Audit entries go last, so in transactions they follow the UPDATE and the
                    // replication commands. Each entry appends its own command through
                    // AddSqlCommands.
                    foreach (ClsValdaren_db1.ClsAudit_logs clsAudit_logs in Audit_logs)
                    {
                        // DoEvents lets the Windows Forms message loop process pending messages
                        // between entries, which keeps the UI responsive. It also means UI event
                        // handlers can run in the middle of this loop.
                        Application.DoEvents();
                        clsAudit_logs.AddSqlCommands(ref transactions, ref parameters);
                    }
                    return true;
                }
                catch (Exception e)
                {
                    // In debug mode the message is shown in a box. With debugExceptionsMode the
                    // exception propagates; otherwise the method returns false. Anything already
                    // appended to the lists stays there, and oldData may already hold the new
                    // values.
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(e.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw e;
                }

                return false;
            }


            /// <summary>
            /// Snapshot of the last values read from or queued to the database, one field per
            /// column. Nullable fields match the columns the read functions can set to null.
            /// UpdateSqlCommands reads it to choose between Insert and Update for audit entries,
            /// and both read functions fill it right after loading each value.
            /// </summary>
            private class OldData
            {
                public long item_id = 0;
                public long item_type = 0;
                public string item_name = null;
                public double item_cost = 0;
                public double item_price = 0;
                /// <summary>
                /// Null here means no dealer price, which is kept distinct from 0.
                /// </summary>
                public double? item_dealer_price = null;
                public int item_count = 0;
                public long item_supplier = 0;
                public byte item_active = 0;
                public long? item_image = null;
                public byte? item_isGroup = null;
                public long? item_BarCode = null;
                public string item_Description = null;
                public int item_ReorderPoint = 0;
                public double item_Discount = 0;
            }


            public static partial class Functions
            {
                /// <summary>
                /// Loads the first row matching condition into a new ClsItem. condition is inserted
                /// verbatim after WHERE, so it must be a non-empty SQL predicate such as item_id=7.
                /// Returns true with item set when a row is found, true with item null when none
                /// is, and false with item null when the read fails and is not rethrown.
                /// </summary>
                public static bool GetRecord(string condition, out ClsItem item)
                {
                    item = new ClsItem();

                    String stm = "SELECT * FROM [item]";

                    stm += " WHERE " + condition;

                    GenericDBEngine.SqlEngine engine;
                    SqlDataReader reader;

                    try
                    {
                        // A new SqlEngine is created on each call from the shared connection
                        // string, unlike GetRecords, which uses ClsValdaren_db1.sqlEngine.
                        engine = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
                        // A false result from ReadData is turned into an exception, so it goes
                        // through the same catch path as any other failure.
                        if (!engine.ReadData(stm, out reader))
                            throw new Exception("Error in Get function");

                        // Only the first row is read. A condition matching many items returns just
                        // one, in whatever order the query yields them.
                        if (reader.Read())
                        {
                            // Every column follows one pattern. DBNull becomes 0, null or an empty
                            // nullable; any other value goes through ToString and is converted to
                            // the field's type. The same value is then copied into oldData so old
                            // and current start equal.
                            if (!Convert.IsDBNull(reader["item_id"]))
                            {
                                item.item_id = Convert.ToInt64(reader["item_id"].ToString());
                            }
                            else
                                item.item_id = 0;
                            item.oldData.item_id = item.item_id;

                            if (!Convert.IsDBNull(reader["item_type"]))
                            {
                                item.item_type = Convert.ToInt64(reader["item_type"].ToString());
                            }
                            else
                                item.item_type = 0;
                            item.oldData.item_type = item.item_type;

                            if (!Convert.IsDBNull(reader["item_name"]))
                            {
                                item.item_name = Convert.ToString(reader["item_name"].ToString());
                            }
                            else
                                item.item_name = null;
                            item.oldData.item_name = item.item_name;

                            if (!Convert.IsDBNull(reader["item_cost"]))
                            {
                                item.item_cost = Convert.ToDouble(reader["item_cost"].ToString());
                            }
                            else
                                item.item_cost = 0;
                            item.oldData.item_cost = item.item_cost;

                            if (!Convert.IsDBNull(reader["item_price"]))
                            {
                                item.item_price = Convert.ToDouble(reader["item_price"].ToString());
                            }
                            else
                                item.item_price = 0;
                            item.oldData.item_price = item.item_price;

                            if (!Convert.IsDBNull(reader["item_dealer_price"]))
                            {
                                item.item_dealer_price = Convert.ToDouble(reader["item_dealer_price"].ToString());
                            }
                            else
                                item.item_dealer_price = default(double?);
                            item.oldData.item_dealer_price = item.item_dealer_price;

                            if (!Convert.IsDBNull(reader["item_count"]))
                            {
                                item.item_count = Convert.ToInt32(reader["item_count"].ToString());
                            }
                            else
                                item.item_count = 0;
                            item.oldData.item_count = item.item_count;

                            if (!Convert.IsDBNull(reader["item_supplier"]))
                            {
                                item.item_supplier = Convert.ToInt64(reader["item_supplier"].ToString());
                            }
                            else
                                item.item_supplier = 0;
                            item.oldData.item_supplier = item.item_supplier;

                            if (!Convert.IsDBNull(reader["item_active"]))
                            {
                                // If the stored value lies outside 0 to 255, Convert.ToByte throws
                                // and the method ends in its catch.
                                item.item_active = Convert.ToByte(reader["item_active"].ToString());
                            }
                            else
                                item.item_active = 0;
                            item.oldData.item_active = item.item_active;

                            if (!Convert.IsDBNull(reader["item_image"]))
                            {
                                item.item_image = Convert.ToInt64(reader["item_image"].ToString());
                            }
                            else
                                item.item_image = default(long?);
                            item.oldData.item_image = item.item_image;

                            if (!Convert.IsDBNull(reader["item_isGroup"]))
                            {
                                item.item_isGroup = Convert.ToByte(reader["item_isGroup"].ToString());
                            }
                            else
                                item.item_isGroup = default(byte?);
                            item.oldData.item_isGroup = item.item_isGroup;

                            if (!Convert.IsDBNull(reader["item_BarCode"]))
                            {
                                item.item_BarCode = Convert.ToInt64(reader["item_BarCode"].ToString());
                            }
                            else
                                item.item_BarCode = default(long?);
                            item.oldData.item_BarCode = item.item_BarCode;

                            if (!Convert.IsDBNull(reader["item_Description"]))
                            {
                                item.item_Description = Convert.ToString(reader["item_Description"].ToString());
                            }
                            else
                                item.item_Description = null;
                            item.oldData.item_Description = item.item_Description;

                            if (!Convert.IsDBNull(reader["item_ReorderPoint"]))
                            {
                                item.item_ReorderPoint = Convert.ToInt32(reader["item_ReorderPoint"].ToString());
                            }
                            else
                                item.item_ReorderPoint = 0;
                            item.oldData.item_ReorderPoint = item.item_ReorderPoint;

                            if (!Convert.IsDBNull(reader["item_Discount"]))
                            {
                                item.item_Discount = Convert.ToDouble(reader["item_Discount"].ToString());
                            }
                            else
                                item.item_Discount = 0;
                            item.oldData.item_Discount = item.item_Discount;

                            // Called once all fifteen values and their oldData copies are in
                            // place.
                            item.ResetChangesFlags();
                        }
                        else item = null;

                        // Closed on both the found and the not-found branches before returning
                        // true.
                        reader.Close();

                        return true;
                    }
                    catch (Exception e)
                    {
                        // Same reporting as UpdateSqlCommands. Because item is set to null after
                        // the catch, a failure never hands back a partly filled object.
                        if (ClsValdaren_db1.debugMode)
                            MessageBox.Show(e.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw e;
                    }

                    item = null;
                    return false;
                }


                /// <summary>
                /// Loads every row matching condition into a list of ClsItem, in the order the
                /// reader returns them. An empty match gives an empty list and true. condition goes
                /// after WHERE verbatim, as in GetRecord.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList itemRecords)
                {
                    // The list is created before the query, so even on failure itemRecords is not
                    // null; it holds any rows finished before the error.
                    itemRecords = new ArrayList();
                    ClsValdaren_db1.ClsItem item;

                    String stm = "SELECT * FROM [item]";

                    stm += " WHERE " + condition;

                    SqlDataReader reader;

                    try
                    {
                        // Uses the shared ClsValdaren_db1.sqlEngine instead of creating a new
                        // engine per call.
                        if (!ClsValdaren_db1.sqlEngine.ReadData(stm, out reader))
                            throw new Exception("Error in Get function");

                        while (reader.Read())
                        {
                            // A fresh instance per row, so every list entry has its own oldData
                            // snapshot.
                            item = new ClsItem();

                            // Same null-to-default, convert and snapshot pattern as GetRecord,
                            // applied to each row.
                            if (!Convert.IsDBNull(reader["item_id"]))
                            {
                                item.item_id = Convert.ToInt64(reader["item_id"].ToString());
                            }
                            else
                                item.item_id = 0;
                            item.oldData.item_id = item.item_id;

                            if (!Convert.IsDBNull(reader["item_type"]))
                            {
                                item.item_type = Convert.ToInt64(reader["item_type"].ToString());
                            }
                            else
                                item.item_type = 0;
                            item.oldData.item_type = item.item_type;

                            if (!Convert.IsDBNull(reader["item_name"]))
                            {
                                item.item_name = Convert.ToString(reader["item_name"].ToString());
                            }
                            else
                                item.item_name = null;
                            item.oldData.item_name = item.item_name;

                            if (!Convert.IsDBNull(reader["item_cost"]))
                            {
                                item.item_cost = Convert.ToDouble(reader["item_cost"].ToString());
                            }
                            else
                                item.item_cost = 0;
                            item.oldData.item_cost = item.item_cost;

                            if (!Convert.IsDBNull(reader["item_price"]))
                            {
                                item.item_price = Convert.ToDouble(reader["item_price"].ToString());
                            }
                            else
                                item.item_price = 0;
                            item.oldData.item_price = item.item_price;

                            if (!Convert.IsDBNull(reader["item_dealer_price"]))
                            {
                                item.item_dealer_price = Convert.ToDouble(reader["item_dealer_price"].ToString());
                            }
                            else
                                item.item_dealer_price = default(double?);
                            item.oldData.item_dealer_price = item.item_dealer_price;

                            if (!Convert.IsDBNull(reader["item_count"]))
                            {
                                item.item_count = Convert.ToInt32(reader["item_count"].ToString());
                            }
                            else
                                item.item_count = 0;
                            item.oldData.item_count = item.item_count;

                            if (!Convert.IsDBNull(reader["item_supplier"]))
                            {
                                item.item_supplier = Convert.ToInt64(reader["item_supplier"].ToString());
                            }
                            else
                                item.item_supplier = 0;
                            item.oldData.item_supplier = item.item_supplier;

                            if (!Convert.IsDBNull(reader["item_active"]))
                            {
                                item.item_active = Convert.ToByte(reader["item_active"].ToString());
                            }
                            else
                                item.item_active = 0;
                            item.oldData.item_active = item.item_active;

                            if (!Convert.IsDBNull(reader["item_image"]))
                            {
                                item.item_image = Convert.ToInt64(reader["item_image"].ToString());
                            }
                            else
                                item.item_image = default(long?);
                            item.oldData.item_image = item.item_image;

                            if (!Convert.IsDBNull(reader["item_isGroup"]))
                            {
                                item.item_isGroup = Convert.ToByte(reader["item_isGroup"].ToString());
                            }
                            else
                                item.item_isGroup = default(byte?);
                            item.oldData.item_isGroup = item.item_isGroup;

                            if (!Convert.IsDBNull(reader["item_BarCode"]))
                            {
                                item.item_BarCode = Convert.ToInt64(reader["item_BarCode"].ToString());
                            }
                            else
                                item.item_BarCode = default(long?);
                            item.oldData.item_BarCode = item.item_BarCode;

                            if (!Convert.IsDBNull(reader["item_Description"]))
                            {
                                item.item_Description = Convert.ToString(reader["item_Description"].ToString());
                            }
                            else
                                item.item_Description = null;
                            item.oldData.item_Description = item.item_Description;

                            if (!Convert.IsDBNull(reader["item_ReorderPoint"]))
                            {
                                item.item_ReorderPoint = Convert.ToInt32(reader["item_ReorderPoint"].ToString());
                            }
                            else
                                item.item_ReorderPoint = 0;
                            item.oldData.item_ReorderPoint = item.item_ReorderPoint;

                            if (!Convert.IsDBNull(reader["item_Discount"]))
                            {
                                item.item_Discount = Convert.ToDouble(reader["item_Discount"].ToString());
                            }
                            else
                                item.item_Discount = 0;
                            item.oldData.item_Discount = item.item_Discount;

                            item.ResetChangesFlags();

                            // A row is added only after all its columns are converted. A
                            // conversion error stops the loop, and that row is not added.
                            itemRecords.Add(item);
                        }

                        reader.Close();

                        return true;
                    }
                    catch (Exception e)
                    {
                        // Returns false when not rethrown, and itemRecords keeps only the rows
                        // completed before the error.
                        if (ClsValdaren_db1.debugMode)
                            MessageBox.Show(e.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw e;
                    }

                    return false;
                }
            }
        }
    }
}
