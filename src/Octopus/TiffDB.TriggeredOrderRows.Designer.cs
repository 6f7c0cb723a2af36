namespace Octopus {
    public partial class TiffDB : System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Order_empRow : System.Data.DataRow {
            
            private Order_empDataTable tableOrder_emp;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Order_empRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrder_emp = ((Order_empDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Emp_id {
                get {
                    return ((long)(this[this.tableOrder_emp.Emp_idColumn]));
                }
                set {
                    this[this.tableOrder_emp.Emp_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Order_id {
                get {
                    return ((long)(this[this.tableOrder_emp.Order_idColumn]));
                }
                set {
                    this[this.tableOrder_emp.Order_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int col1 {
                get {
                    try {
                        return ((int)(this[this.tableOrder_emp.col1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'col1\' in table \'Order_emp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder_emp.col1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double col2 {
                get {
                    try {
                        return ((double)(this[this.tableOrder_emp.col2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'col2\' in table \'Order_emp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder_emp.col2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string col3 {
                get {
                    try {
                        return ((string)(this[this.tableOrder_emp.col3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'col3\' in table \'Order_emp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder_emp.col3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public orderRow orderRow {
                get {
                    return ((orderRow)(this.GetParentRow(this.Table.ParentRelations["order_Order_emp"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["order_Order_emp"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public employeeRow employeeRow {
                get {
                    return ((employeeRow)(this.GetParentRow(this.Table.ParentRelations["FK_Order_emp_employee"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Order_emp_employee"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscol1Null() {
                return this.IsNull(this.tableOrder_emp.col1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcol1Null() {
                this[this.tableOrder_emp.col1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscol2Null() {
                return this.IsNull(this.tableOrder_emp.col2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcol2Null() {
                this[this.tableOrder_emp.col2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscol3Null() {
                return this.IsNull(this.tableOrder_emp.col3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcol3Null() {
                this[this.tableOrder_emp.col3Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Group_itemRow : System.Data.DataRow {
            
            private Group_itemDataTable tableGroup_item;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Group_itemRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGroup_item = ((Group_itemDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Gr_Id {
                get {
                    return ((long)(this[this.tableGroup_item.Gr_IdColumn]));
                }
                set {
                    this[this.tableGroup_item.Gr_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Gri_Id {
                get {
                    return ((long)(this[this.tableGroup_item.Gri_IdColumn]));
                }
                set {
                    this[this.tableGroup_item.Gri_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Gri_Count {
                get {
                    return ((int)(this[this.tableGroup_item.Gri_CountColumn]));
                }
                set {
                    this[this.tableGroup_item.Gri_CountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public itemRow itemRowByFK_Group_item_item {
                get {
                    return ((itemRow)(this.GetParentRow(this.Table.ParentRelations["FK_Group_item_item"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Group_item_item"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public itemRow itemRowByFK_Group_item_item1 {
                get {
                    return ((itemRow)(this.GetParentRow(this.Table.ParentRelations["FK_Group_item_item1"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Group_item_item1"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class triggered_Order_Items_ViewRow : System.Data.DataRow {
            
            private triggered_Order_Items_ViewDataTable tabletriggered_Order_Items_View;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal triggered_Order_Items_ViewRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletriggered_Order_Items_View = ((triggered_Order_Items_ViewDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string item_name {
                get {
                    return ((string)(this[this.tabletriggered_Order_Items_View.item_nameColumn]));
                }
                set {
                    this[this.tabletriggered_Order_Items_View.item_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ori_item_count {
                get {
                    return ((int)(this[this.tabletriggered_Order_Items_View.ori_item_countColumn]));
                }
                set {
                    this[this.tabletriggered_Order_Items_View.ori_item_countColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ori_item_price {
                get {
                    return ((double)(this[this.tabletriggered_Order_Items_View.ori_item_priceColumn]));
                }
                set {
                    this[this.tabletriggered_Order_Items_View.ori_item_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ori_item_discount {
                get {
                    try {
                        return ((double)(this[this.tabletriggered_Order_Items_View.ori_item_discountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ori_item_discount\' in table \'triggered_Order_Items_View\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletriggered_Order_Items_View.ori_item_discountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ori_item_cost {
                get {
                    try {
                        return ((double)(this[this.tabletriggered_Order_Items_View.ori_item_costColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ori_item_cost\' in table \'triggered_Order_Items_View\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletriggered_Order_Items_View.ori_item_costColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ori_Sequential {
                get {
                    return ((long)(this[this.tabletriggered_Order_Items_View.ori_SequentialColumn]));
                }
                set {
                    this[this.tabletriggered_Order_Items_View.ori_SequentialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ori_order_id {
                get {
                    return ((long)(this[this.tabletriggered_Order_Items_View.ori_order_idColumn]));
                }
                set {
                    this[this.tabletriggered_Order_Items_View.ori_order_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Returned_Item {
                get {
                    return ((short)(this[this.tabletriggered_Order_Items_View.Returned_ItemColumn]));
                }
                set {
                    this[this.tabletriggered_Order_Items_View.Returned_ItemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isori_item_discountNull() {
                return this.IsNull(this.tabletriggered_Order_Items_View.ori_item_discountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setori_item_discountNull() {
                this[this.tabletriggered_Order_Items_View.ori_item_discountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isori_item_costNull() {
                return this.IsNull(this.tabletriggered_Order_Items_View.ori_item_costColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setori_item_costNull() {
                this[this.tabletriggered_Order_Items_View.ori_item_costColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class triggered_orderRow : System.Data.DataRow {
            
            private triggered_orderDataTable tabletriggered_order;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal triggered_orderRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletriggered_order = ((triggered_orderDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_id {
                get {
                    return ((long)(this[this.tabletriggered_order.order_idColumn]));
                }
                set {
                    this[this.tabletriggered_order.order_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_branch {
                get {
                    return ((long)(this[this.tabletriggered_order.order_branchColumn]));
                }
                set {
                    this[this.tabletriggered_order.order_branchColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_sequential {
                get {
                    return ((long)(this[this.tabletriggered_order.order_sequentialColumn]));
                }
                set {
                    this[this.tabletriggered_order.order_sequentialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_client {
                get {
                    return ((long)(this[this.tabletriggered_order.order_clientColumn]));
                }
                set {
                    this[this.tabletriggered_order.order_clientColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short order_status {
                get {
                    return ((short)(this[this.tabletriggered_order.order_statusColumn]));
                }
                set {
                    this[this.tabletriggered_order.order_statusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime order_date {
                get {
                    return ((global::System.DateTime)(this[this.tabletriggered_order.order_dateColumn]));
                }
                set {
                    this[this.tabletriggered_order.order_dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double order_discount {
                get {
                    return ((double)(this[this.tabletriggered_order.order_discountColumn]));
                }
                set {
                    this[this.tabletriggered_order.order_discountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double order_price {
                get {
                    return ((double)(this[this.tabletriggered_order.order_priceColumn]));
                }
                set {
                    this[this.tabletriggered_order.order_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Modified_Rows {
                get {
                    try {
                        return ((string)(this[this.tabletriggered_order.Modified_RowsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Modified_Rows\' in table \'triggered_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletriggered_order.Modified_RowsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public clientRow clientRow {
                get {
                    return ((clientRow)(this.GetParentRow(this.Table.ParentRelations["FK_triggered_order_client"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_triggered_order_client"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branchRow branchRow {
                get {
                    return ((branchRow)(this.GetParentRow(this.Table.ParentRelations["FK_triggered_order_branch"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_triggered_order_branch"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModified_RowsNull() {
                return this.IsNull(this.tabletriggered_order.Modified_RowsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModified_RowsNull() {
                this[this.tabletriggered_order.Modified_RowsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public triggered_order_itemsRow[] Gettriggered_order_itemsRows() {
                return ((triggered_order_itemsRow[])(this.GetChildRows(this.Table.ChildRelations["FK_triggered_order_items_triggered_order"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class triggered_order_itemsRow : System.Data.DataRow {
            
            private triggered_order_itemsDataTable tabletriggered_order_items;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal triggered_order_itemsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletriggered_order_items = ((triggered_order_itemsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ori_order_id {
                get {
                    return ((long)(this[this.tabletriggered_order_items.ori_order_idColumn]));
                }
                set {
                    this[this.tabletriggered_order_items.ori_order_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ori_item_id {
                get {
                    return ((long)(this[this.tabletriggered_order_items.ori_item_idColumn]));
                }
                set {
                    this[this.tabletriggered_order_items.ori_item_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ori_Sequential {
                get {
                    return ((long)(this[this.tabletriggered_order_items.ori_SequentialColumn]));
                }
                set {
                    this[this.tabletriggered_order_items.ori_SequentialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ori_item_count {
                get {
                    return ((int)(this[this.tabletriggered_order_items.ori_item_countColumn]));
                }
                set {
                    this[this.tabletriggered_order_items.ori_item_countColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ori_item_price {
                get {
                    return ((double)(this[this.tabletriggered_order_items.ori_item_priceColumn]));
                }
                set {
                    this[this.tabletriggered_order_items.ori_item_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ori_item_discount {
                get {
                    try {
                        return ((double)(this[this.tabletriggered_order_items.ori_item_discountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ori_item_discount\' in table \'triggered_order_items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletriggered_order_items.ori_item_discountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ori_item_cost {
                get {
                    try {
                        return ((double)(this[this.tabletriggered_order_items.ori_item_costColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ori_item_cost\' in table \'triggered_order_items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletriggered_order_items.ori_item_costColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Returned_Item {
                get {
                    return ((short)(this[this.tabletriggered_order_items.Returned_ItemColumn]));
                }
                set {
                    this[this.tabletriggered_order_items.Returned_ItemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ori_Branch_Id {
                get {
                    return ((long)(this[this.tabletriggered_order_items.ori_Branch_IdColumn]));
                }
                set {
                    this[this.tabletriggered_order_items.ori_Branch_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public itemRow itemRow {
                get {
                    return ((itemRow)(this.GetParentRow(this.Table.ParentRelations["FK_triggered_order_items_item"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_triggered_order_items_item"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public triggered_orderRow triggered_orderRowParent {
                get {
                    return ((triggered_orderRow)(this.GetParentRow(this.Table.ParentRelations["FK_triggered_order_items_triggered_order"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_triggered_order_items_triggered_order"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isori_item_discountNull() {
                return this.IsNull(this.tabletriggered_order_items.ori_item_discountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setori_item_discountNull() {
                this[this.tabletriggered_order_items.ori_item_discountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isori_item_costNull() {
                return this.IsNull(this.tabletriggered_order_items.ori_item_costColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setori_item_costNull() {
                this[this.tabletriggered_order_items.ori_item_costColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AvailableItemsRow : System.Data.DataRow {
            
            private AvailableItemsDataTable tableAvailableItems;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AvailableItemsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAvailableItems = ((AvailableItemsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string supp_name {
                get {
                    return ((string)(this[this.tableAvailableItems.supp_nameColumn]));
                }
                set {
                    this[this.tableAvailableItems.supp_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string item_name {
                get {
                    return ((string)(this[this.tableAvailableItems.item_nameColumn]));
                }
                set {
                    this[this.tableAvailableItems.item_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double item_cost {
                get {
                    return ((double)(this[this.tableAvailableItems.item_costColumn]));
                }
                set {
                    this[this.tableAvailableItems.item_costColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double item_price {
                get {
                    return ((double)(this[this.tableAvailableItems.item_priceColumn]));
                }
                set {
                    this[this.tableAvailableItems.item_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long bri_br_id {
                get {
                    try {
                        return ((long)(this[this.tableAvailableItems.bri_br_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'bri_br_id\' in table \'AvailableItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAvailableItems.bri_br_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int bri_item_count {
                get {
                    try {
                        return ((int)(this[this.tableAvailableItems.bri_item_countColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'bri_item_count\' in table \'AvailableItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAvailableItems.bri_item_countColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int item_count {
                get {
                    return ((int)(this[this.tableAvailableItems.item_countColumn]));
                }
                set {
                    this[this.tableAvailableItems.item_countColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long item_id {
                get {
                    return ((long)(this[this.tableAvailableItems.item_idColumn]));
                }
                set {
                    this[this.tableAvailableItems.item_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long supp_id {
                get {
                    return ((long)(this[this.tableAvailableItems.supp_idColumn]));
                }
                set {
                    this[this.tableAvailableItems.supp_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string type {
                get {
                    try {
                        return ((string)(this[this.tableAvailableItems.typeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'type\' in table \'AvailableItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAvailableItems.typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long type_id {
                get {
                    return ((long)(this[this.tableAvailableItems.type_idColumn]));
                }
                set {
                    this[this.tableAvailableItems.type_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte item_active {
                get {
                    return ((byte)(this[this.tableAvailableItems.item_activeColumn]));
                }
                set {
                    this[this.tableAvailableItems.item_activeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte item_isGroup {
                get {
                    try {
                        return ((byte)(this[this.tableAvailableItems.item_isGroupColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'item_isGroup\' in table \'AvailableItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAvailableItems.item_isGroupColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long item_BarCode {
                get {
                    try {
                        return ((long)(this[this.tableAvailableItems.item_BarCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'item_BarCode\' in table \'AvailableItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAvailableItems.item_BarCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double item_dealer_price {
                get {
                    try {
                        return ((double)(this[this.tableAvailableItems.item_dealer_priceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'item_dealer_price\' in table \'AvailableItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAvailableItems.item_dealer_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isbri_br_idNull() {
                return this.IsNull(this.tableAvailableItems.bri_br_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setbri_br_idNull() {
                this[this.tableAvailableItems.bri_br_idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isbri_item_countNull() {
                return this.IsNull(this.tableAvailableItems.bri_item_countColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setbri_item_countNull() {
                this[this.tableAvailableItems.bri_item_countColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstypeNull() {
                return this.IsNull(this.tableAvailableItems.typeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettypeNull() {
                this[this.tableAvailableItems.typeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isitem_isGroupNull() {
                return this.IsNull(this.tableAvailableItems.item_isGroupColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setitem_isGroupNull() {
                this[this.tableAvailableItems.item_isGroupColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isitem_BarCodeNull() {
                return this.IsNull(this.tableAvailableItems.item_BarCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setitem_BarCodeNull() {
                this[this.tableAvailableItems.item_BarCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isitem_dealer_priceNull() {
                return this.IsNull(this.tableAvailableItems.item_dealer_priceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setitem_dealer_priceNull() {
                this[this.tableAvailableItems.item_dealer_priceColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Account_GuideRow : System.Data.DataRow {
            
            private Account_GuideDataTable tableAccount_Guide;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Account_GuideRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAccount_Guide = ((Account_GuideDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Account_ID {
                get {
                    return ((long)(this[this.tableAccount_Guide.Account_IDColumn]));
                }
                set {
                    this[this.tableAccount_Guide.Account_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Account_Symbol {
                get {
                    return ((string)(this[this.tableAccount_Guide.Account_SymbolColumn]));
                }
                set {
                    this[this.tableAccount_Guide.Account_SymbolColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Account_Name {
                get {
                    return ((string)(this[this.tableAccount_Guide.Account_NameColumn]));
                }
                set {
                    this[this.tableAccount_Guide.Account_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Account_Description {
                get {
                    try {
                        return ((string)(this[this.tableAccount_Guide.Account_DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Account_Description\' in table \'Account_Guide\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount_Guide.Account_DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Account_Section {
                get {
                    try {
                        return ((short)(this[this.tableAccount_Guide.Account_SectionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Account_Section\' in table \'Account_Guide\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount_Guide.Account_SectionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Account_Parent {
                get {
                    try {
                        return ((int)(this[this.tableAccount_Guide.Account_ParentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Account_Parent\' in table \'Account_Guide\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount_Guide.Account_ParentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Account_Current_Amount {
                get {
                    return ((double)(this[this.tableAccount_Guide.Account_Current_AmountColumn]));
                }
                set {
                    this[this.tableAccount_Guide.Account_Current_AmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Account_Status {
                get {
                    return ((int)(this[this.tableAccount_Guide.Account_StatusColumn]));
                }
                set {
                    this[this.tableAccount_Guide.Account_StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccount_DescriptionNull() {
                return this.IsNull(this.tableAccount_Guide.Account_DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccount_DescriptionNull() {
                this[this.tableAccount_Guide.Account_DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccount_SectionNull() {
                return this.IsNull(this.tableAccount_Guide.Account_SectionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccount_SectionNull() {
                this[this.tableAccount_Guide.Account_SectionColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
