#pragma warning disable 1591

namespace Octopus {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TiffDB : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class branch_itemsRow : global::System.Data.DataRow {
            
            private branch_itemsDataTable tablebranch_items;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal branch_itemsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablebranch_items = ((branch_itemsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long bri_br_id {
                get {
                    return ((long)(this[this.tablebranch_items.bri_br_idColumn]));
                }
                set {
                    this[this.tablebranch_items.bri_br_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long bri_item_id {
                get {
                    return ((long)(this[this.tablebranch_items.bri_item_idColumn]));
                }
                set {
                    this[this.tablebranch_items.bri_item_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int bri_item_count {
                get {
                    return ((int)(this[this.tablebranch_items.bri_item_countColumn]));
                }
                set {
                    this[this.tablebranch_items.bri_item_countColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public itemRow itemRow {
                get {
                    return ((itemRow)(this.GetParentRow(this.Table.ParentRelations["FK_branch_items_item"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_branch_items_item"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branchRow branchRow {
                get {
                    return ((branchRow)(this.GetParentRow(this.Table.ParentRelations["FK_branch_items_branch"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_branch_items_branch"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class clientRow : global::System.Data.DataRow {
            
            private clientDataTable tableclient;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal clientRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableclient = ((clientDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long client_id {
                get {
                    return ((long)(this[this.tableclient.client_idColumn]));
                }
                set {
                    this[this.tableclient.client_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string client_name {
                get {
                    try {
                        return ((string)(this[this.tableclient.client_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'client_name\' in table \'client\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableclient.client_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string client_phone1 {
                get {
                    try {
                        return ((string)(this[this.tableclient.client_phone1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'client_phone1\' in table \'client\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableclient.client_phone1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string client_phone2 {
                get {
                    try {
                        return ((string)(this[this.tableclient.client_phone2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'client_phone2\' in table \'client\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableclient.client_phone2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string client_mobile {
                get {
                    try {
                        return ((string)(this[this.tableclient.client_mobileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'client_mobile\' in table \'client\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableclient.client_mobileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string client_address {
                get {
                    try {
                        return ((string)(this[this.tableclient.client_addressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'client_address\' in table \'client\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableclient.client_addressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string client_email {
                get {
                    try {
                        return ((string)(this[this.tableclient.client_emailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'client_email\' in table \'client\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableclient.client_emailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte client_state {
                get {
                    try {
                        return ((byte)(this[this.tableclient.client_stateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'client_state\' in table \'client\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableclient.client_stateColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class itemRow : global::System.Data.DataRow {
            
            private itemDataTable tableitem;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal itemRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableitem = ((itemDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long item_id {
                get {
                    return ((long)(this[this.tableitem.item_idColumn]));
                }
                set {
                    this[this.tableitem.item_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long item_type {
                get {
                    return ((long)(this[this.tableitem.item_typeColumn]));
                }
                set {
                    this[this.tableitem.item_typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string item_name {
                get {
                    try {
                        return ((string)(this[this.tableitem.item_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'item_name\' in table \'item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableitem.item_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double item_cost {
                get {
                    return ((double)(this[this.tableitem.item_costColumn]));
                }
                set {
                    this[this.tableitem.item_costColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double item_price {
                get {
                    return ((double)(this[this.tableitem.item_priceColumn]));
                }
                set {
                    this[this.tableitem.item_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double item_dealer_price {
                get {
                    try {
                        return ((double)(this[this.tableitem.item_dealer_priceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'item_dealer_price\' in table \'item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableitem.item_dealer_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int item_count {
                get {
                    return ((int)(this[this.tableitem.item_countColumn]));
                }
                set {
                    this[this.tableitem.item_countColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long item_supplier {
                get {
                    return ((long)(this[this.tableitem.item_supplierColumn]));
                }
                set {
                    this[this.tableitem.item_supplierColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte item_active {
                get {
                    return ((byte)(this[this.tableitem.item_activeColumn]));
                }
                set {
                    this[this.tableitem.item_activeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long item_image {
                get {
                    try {
                        return ((long)(this[this.tableitem.item_imageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'item_image\' in table \'item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableitem.item_imageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte item_isGroup {
                get {
                    try {
                        return ((byte)(this[this.tableitem.item_isGroupColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'item_isGroup\' in table \'item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableitem.item_isGroupColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long item_BarCode {
                get {
                    try {
                        return ((long)(this[this.tableitem.item_BarCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'item_BarCode\' in table \'item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableitem.item_BarCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string item_Description {
                get {
                    try {
                        return ((string)(this[this.tableitem.item_DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'item_Description\' in table \'item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableitem.item_DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int item_ReorderPoint {
                get {
                    return ((int)(this[this.tableitem.item_ReorderPointColumn]));
                }
                set {
                    this[this.tableitem.item_ReorderPointColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double item_Discount {
                get {
                    return ((double)(this[this.tableitem.item_DiscountColumn]));
                }
                set {
                    this[this.tableitem.item_DiscountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Item_imageRow Item_imageRow {
                get {
                    return ((Item_imageRow)(this.GetParentRow(this.Table.ParentRelations["FK_item_Item_image"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_item_Item_image"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Item_TypeRow Item_TypeRow {
                get {
                    return ((Item_TypeRow)(this.GetParentRow(this.Table.ParentRelations["FK_item_Item_Type"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_item_Item_Type"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public supplierRow supplierRow {
                get {
                    return ((supplierRow)(this.GetParentRow(this.Table.ParentRelations["FK_item_supplier"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_item_supplier"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Item_imageRow : global::System.Data.DataRow {
            
            private Item_imageDataTable tableItem_image;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Item_imageRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableItem_image = ((Item_imageDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long image_id {
                get {
                    return ((long)(this[this.tableItem_image.image_idColumn]));
                }
                set {
                    this[this.tableItem_image.image_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] image {
                get {
                    try {
                        return ((byte[])(this[this.tableItem_image.imageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'image\' in table \'Item_image\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem_image.imageColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Item_TypeRow : global::System.Data.DataRow {
            
            private Item_TypeDataTable tableItem_Type;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Item_TypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableItem_Type = ((Item_TypeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long type_id {
                get {
                    return ((long)(this[this.tableItem_Type.type_idColumn]));
                }
                set {
                    this[this.tableItem_Type.type_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string type {
                get {
                    try {
                        return ((string)(this[this.tableItem_Type.typeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'type\' in table \'Item_Type\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem_Type.typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Type_Parent {
                get {
                    try {
                        return ((long)(this[this.tableItem_Type.Type_ParentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type_Parent\' in table \'Item_Type\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem_Type.Type_ParentColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class orderRow : global::System.Data.DataRow {
            
            private orderDataTable tableorder;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal orderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableorder = ((orderDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_id {
                get {
                    return ((long)(this[this.tableorder.order_idColumn]));
                }
                set {
                    this[this.tableorder.order_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_branch {
                get {
                    return ((long)(this[this.tableorder.order_branchColumn]));
                }
                set {
                    this[this.tableorder.order_branchColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_client {
                get {
                    return ((long)(this[this.tableorder.order_clientColumn]));
                }
                set {
                    this[this.tableorder.order_clientColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short order_status {
                get {
                    return ((short)(this[this.tableorder.order_statusColumn]));
                }
                set {
                    this[this.tableorder.order_statusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime order_date {
                get {
                    return ((global::System.DateTime)(this[this.tableorder.order_dateColumn]));
                }
                set {
                    this[this.tableorder.order_dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double order_discount {
                get {
                    return ((double)(this[this.tableorder.order_discountColumn]));
                }
                set {
                    this[this.tableorder.order_discountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double order_price {
                get {
                    return ((double)(this[this.tableorder.order_priceColumn]));
                }
                set {
                    this[this.tableorder.order_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public clientRow clientRow {
                get {
                    return ((clientRow)(this.GetParentRow(this.Table.ParentRelations["FK_order_client"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_order_client"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branchRow branchRow {
                get {
                    return ((branchRow)(this.GetParentRow(this.Table.ParentRelations["FK_order_branch"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_order_branch"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class order_itemsRow : global::System.Data.DataRow {
            
            private order_itemsDataTable tableorder_items;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal order_itemsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableorder_items = ((order_itemsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ori_order_id {
                get {
                    return ((long)(this[this.tableorder_items.ori_order_idColumn]));
                }
                set {
                    this[this.tableorder_items.ori_order_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ori_item_id {
                get {
                    return ((long)(this[this.tableorder_items.ori_item_idColumn]));
                }
                set {
                    this[this.tableorder_items.ori_item_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ori_item_count {
                get {
                    return ((int)(this[this.tableorder_items.ori_item_countColumn]));
                }
                set {
                    this[this.tableorder_items.ori_item_countColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ori_item_price {
                get {
                    return ((double)(this[this.tableorder_items.ori_item_priceColumn]));
                }
                set {
                    this[this.tableorder_items.ori_item_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ori_item_discount {
                get {
                    try {
                        return ((double)(this[this.tableorder_items.ori_item_discountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ori_item_discount\' in table \'order_items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableorder_items.ori_item_discountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ori_item_cost {
                get {
                    try {
                        return ((double)(this[this.tableorder_items.ori_item_costColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ori_item_cost\' in table \'order_items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableorder_items.ori_item_costColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public itemRow itemRow {
                get {
                    return ((itemRow)(this.GetParentRow(this.Table.ParentRelations["FK_order_items_item"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_order_items_item"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public orderRow orderRow {
                get {
                    return ((orderRow)(this.GetParentRow(this.Table.ParentRelations["FK_order_items_order"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_order_items_order"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class paymentRow : global::System.Data.DataRow {
            
            private paymentDataTable tablepayment;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal paymentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablepayment = ((paymentDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long pay_id {
                get {
                    return ((long)(this[this.tablepayment.pay_idColumn]));
                }
                set {
                    this[this.tablepayment.pay_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long pay_order_id {
                get {
                    return ((long)(this[this.tablepayment.pay_order_idColumn]));
                }
                set {
                    this[this.tablepayment.pay_order_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short pay_type {
                get {
                    return ((short)(this[this.tablepayment.pay_typeColumn]));
                }
                set {
                    this[this.tablepayment.pay_typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime pay_date {
                get {
                    return ((global::System.DateTime)(this[this.tablepayment.pay_dateColumn]));
                }
                set {
                    this[this.tablepayment.pay_dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double pay_amount {
                get {
                    return ((double)(this[this.tablepayment.pay_amountColumn]));
                }
                set {
                    this[this.tablepayment.pay_amountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short pay_status {
                get {
                    return ((short)(this[this.tablepayment.pay_statusColumn]));
                }
                set {
                    this[this.tablepayment.pay_statusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public orderRow orderRow {
                get {
                    return ((orderRow)(this.GetParentRow(this.Table.ParentRelations["FK_payment_order"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_payment_order"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class permissionRow : global::System.Data.DataRow {
            
            private permissionDataTable tablepermission;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal permissionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablepermission = ((permissionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long perm_emp_id {
                get {
                    return ((long)(this[this.tablepermission.perm_emp_idColumn]));
                }
                set {
                    this[this.tablepermission.perm_emp_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short perm_module {
                get {
                    return ((short)(this[this.tablepermission.perm_moduleColumn]));
                }
                set {
                    this[this.tablepermission.perm_moduleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short perm_type {
                get {
                    return ((short)(this[this.tablepermission.perm_typeColumn]));
                }
                set {
                    this[this.tablepermission.perm_typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public employeeRow employeeRow {
                get {
                    return ((employeeRow)(this.GetParentRow(this.Table.ParentRelations["FK_permission_employee"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_permission_employee"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ship_itemsRow : global::System.Data.DataRow {
            
            private ship_itemsDataTable tableship_items;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ship_itemsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableship_items = ((ship_itemsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long shi_ship_id {
                get {
                    return ((long)(this[this.tableship_items.shi_ship_idColumn]));
                }
                set {
                    this[this.tableship_items.shi_ship_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long shi_item_id {
                get {
                    return ((long)(this[this.tableship_items.shi_item_idColumn]));
                }
                set {
                    this[this.tableship_items.shi_item_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int shi_item_count {
                get {
                    return ((int)(this[this.tableship_items.shi_item_countColumn]));
                }
                set {
                    this[this.tableship_items.shi_item_countColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double shi_item_cost {
                get {
                    return ((double)(this[this.tableship_items.shi_item_costColumn]));
                }
                set {
                    this[this.tableship_items.shi_item_costColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int shi_item_sold {
                get {
                    return ((int)(this[this.tableship_items.shi_item_soldColumn]));
                }
                set {
                    this[this.tableship_items.shi_item_soldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public itemRow itemRow {
                get {
                    return ((itemRow)(this.GetParentRow(this.Table.ParentRelations["FK_ship_items_item"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ship_items_item"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public shipmentRow shipmentRow {
                get {
                    return ((shipmentRow)(this.GetParentRow(this.Table.ParentRelations["FK_ship_items_shipment"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ship_items_shipment"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class shipmentRow : global::System.Data.DataRow {
            
            private shipmentDataTable tableshipment;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal shipmentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableshipment = ((shipmentDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ship_id {
                get {
                    return ((long)(this[this.tableshipment.ship_idColumn]));
                }
                set {
                    this[this.tableshipment.ship_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ship_date {
                get {
                    return ((global::System.DateTime)(this[this.tableshipment.ship_dateColumn]));
                }
                set {
                    this[this.tableshipment.ship_dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ship_destination {
                get {
                    return ((long)(this[this.tableshipment.ship_destinationColumn]));
                }
                set {
                    this[this.tableshipment.ship_destinationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ship_supplier {
                get {
                    return ((long)(this[this.tableshipment.ship_supplierColumn]));
                }
                set {
                    this[this.tableshipment.ship_supplierColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ship_cost {
                get {
                    return ((double)(this[this.tableshipment.ship_costColumn]));
                }
                set {
                    this[this.tableshipment.ship_costColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public supplierRow supplierRow {
                get {
                    return ((supplierRow)(this.GetParentRow(this.Table.ParentRelations["FK_shipment_supplier"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_shipment_supplier"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branchRow branchRow {
                get {
                    return ((branchRow)(this.GetParentRow(this.Table.ParentRelations["FK_shipment_branch"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_shipment_branch"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class alertRow : global::System.Data.DataRow {
            
            private alertDataTable tablealert;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal alertRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablealert = ((alertDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long alert_id {
                get {
                    return ((long)(this[this.tablealert.alert_idColumn]));
                }
                set {
                    this[this.tablealert.alert_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long alert_branch {
                get {
                    return ((long)(this[this.tablealert.alert_branchColumn]));
                }
                set {
                    this[this.tablealert.alert_branchColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long alert_emp {
                get {
                    try {
                        return ((long)(this[this.tablealert.alert_empColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'alert_emp\' in table \'alert\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablealert.alert_empColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime alert_date {
                get {
                    return ((global::System.DateTime)(this[this.tablealert.alert_dateColumn]));
                }
                set {
                    this[this.tablealert.alert_dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long alert_snooze {
                get {
                    try {
                        return ((long)(this[this.tablealert.alert_snoozeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'alert_snooze\' in table \'alert\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablealert.alert_snoozeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short alert_type {
                get {
                    return ((short)(this[this.tablealert.alert_typeColumn]));
                }
                set {
                    this[this.tablealert.alert_typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long alert_entity {
                get {
                    return ((long)(this[this.tablealert.alert_entityColumn]));
                }
                set {
                    this[this.tablealert.alert_entityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime alert_period {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablealert.alert_periodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'alert_period\' in table \'alert\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablealert.alert_periodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public employeeRow employeeRow {
                get {
                    return ((employeeRow)(this.GetParentRow(this.Table.ParentRelations["FK_alert_employee"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_alert_employee"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branchRow branchRow {
                get {
                    return ((branchRow)(this.GetParentRow(this.Table.ParentRelations["FK_alert_branch"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_alert_branch"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class titlesRow : global::System.Data.DataRow {
            
            private titlesDataTable tabletitles;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal titlesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletitles = ((titlesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int title_id {
                get {
                    return ((int)(this[this.tabletitles.title_idColumn]));
                }
                set {
                    this[this.tabletitles.title_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int title_level {
                get {
                    try {
                        return ((int)(this[this.tabletitles.title_levelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'title_level\' in table \'titles\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletitles.title_levelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string title_name {
                get {
                    try {
                        return ((string)(this[this.tabletitles.title_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'title_name\' in table \'titles\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletitles.title_nameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Triggered_Orders_ViewRow : global::System.Data.DataRow {
            
            private Triggered_Orders_ViewDataTable tableTriggered_Orders_View;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Triggered_Orders_ViewRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTriggered_Orders_View = ((Triggered_Orders_ViewDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_sequential {
                get {
                    return ((long)(this[this.tableTriggered_Orders_View.order_sequentialColumn]));
                }
                set {
                    this[this.tableTriggered_Orders_View.order_sequentialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string br_name {
                get {
                    try {
                        return ((string)(this[this.tableTriggered_Orders_View.br_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'br_name\' in table \'Triggered_Orders_View\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTriggered_Orders_View.br_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short order_status {
                get {
                    return ((short)(this[this.tableTriggered_Orders_View.order_statusColumn]));
                }
                set {
                    this[this.tableTriggered_Orders_View.order_statusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime order_date {
                get {
                    return ((global::System.DateTime)(this[this.tableTriggered_Orders_View.order_dateColumn]));
                }
                set {
                    this[this.tableTriggered_Orders_View.order_dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double order_discount {
                get {
                    return ((double)(this[this.tableTriggered_Orders_View.order_discountColumn]));
                }
                set {
                    this[this.tableTriggered_Orders_View.order_discountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double order_price {
                get {
                    return ((double)(this[this.tableTriggered_Orders_View.order_priceColumn]));
                }
                set {
                    this[this.tableTriggered_Orders_View.order_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Modified_Rows {
                get {
                    try {
                        return ((string)(this[this.tableTriggered_Orders_View.Modified_RowsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Modified_Rows\' in table \'Triggered_Orders_View\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTriggered_Orders_View.Modified_RowsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string client_name {
                get {
                    try {
                        return ((string)(this[this.tableTriggered_Orders_View.client_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'client_name\' in table \'Triggered_Orders_View\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTriggered_Orders_View.client_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_id {
                get {
                    return ((long)(this[this.tableTriggered_Orders_View.order_idColumn]));
                }
                set {
                    this[this.tableTriggered_Orders_View.order_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_branch {
                get {
                    return ((long)(this[this.tableTriggered_Orders_View.order_branchColumn]));
                }
                set {
                    this[this.tableTriggered_Orders_View.order_branchColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class supplierRow : global::System.Data.DataRow {
            
            private supplierDataTable tablesupplier;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal supplierRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablesupplier = ((supplierDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long supp_id {
                get {
                    return ((long)(this[this.tablesupplier.supp_idColumn]));
                }
                set {
                    this[this.tablesupplier.supp_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string supp_name {
                get {
                    try {
                        return ((string)(this[this.tablesupplier.supp_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'supp_name\' in table \'supplier\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesupplier.supp_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string supp_phone1 {
                get {
                    try {
                        return ((string)(this[this.tablesupplier.supp_phone1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'supp_phone1\' in table \'supplier\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesupplier.supp_phone1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string supp_phone2 {
                get {
                    try {
                        return ((string)(this[this.tablesupplier.supp_phone2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'supp_phone2\' in table \'supplier\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesupplier.supp_phone2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string supp_address {
                get {
                    try {
                        return ((string)(this[this.tablesupplier.supp_addressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'supp_address\' in table \'supplier\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesupplier.supp_addressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string supp_contactName {
                get {
                    try {
                        return ((string)(this[this.tablesupplier.supp_contactNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'supp_contactName\' in table \'supplier\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesupplier.supp_contactNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string supp_contactPhone {
                get {
                    try {
                        return ((string)(this[this.tablesupplier.supp_contactPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'supp_contactPhone\' in table \'supplier\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesupplier.supp_contactPhoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string supp_contactAddress {
                get {
                    try {
                        return ((string)(this[this.tablesupplier.supp_contactAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'supp_contactAddress\' in table \'supplier\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesupplier.supp_contactAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string supp_contactEmail {
                get {
                    try {
                        return ((string)(this[this.tablesupplier.supp_contactEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'supp_contactEmail\' in table \'supplier\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesupplier.supp_contactEmailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte supp_active {
                get {
                    return ((byte)(this[this.tablesupplier.supp_activeColumn]));
                }
                set {
                    this[this.tablesupplier.supp_activeColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class branchRow : global::System.Data.DataRow {
            
            private branchDataTable tablebranch;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal branchRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablebranch = ((branchDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long br_id {
                get {
                    return ((long)(this[this.tablebranch.br_idColumn]));
                }
                set {
                    this[this.tablebranch.br_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string br_name {
                get {
                    try {
                        return ((string)(this[this.tablebranch.br_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'br_name\' in table \'branch\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablebranch.br_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte br_reposit {
                get {
                    return ((byte)(this[this.tablebranch.br_repositColumn]));
                }
                set {
                    this[this.tablebranch.br_repositColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte br_active {
                get {
                    return ((byte)(this[this.tablebranch.br_activeColumn]));
                }
                set {
                    this[this.tablebranch.br_activeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string br_address {
                get {
                    try {
                        return ((string)(this[this.tablebranch.br_addressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'br_address\' in table \'branch\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablebranch.br_addressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long br_phone1 {
                get {
                    try {
                        return ((long)(this[this.tablebranch.br_phone1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'br_phone1\' in table \'branch\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablebranch.br_phone1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long br_phone2 {
                get {
                    try {
                        return ((long)(this[this.tablebranch.br_phone2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'br_phone2\' in table \'branch\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablebranch.br_phone2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long br_manager {
                get {
                    try {
                        return ((long)(this[this.tablebranch.br_managerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'br_manager\' in table \'branch\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablebranch.br_managerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int br_Computer {
                get {
                    try {
                        return ((int)(this[this.tablebranch.br_ComputerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'br_Computer\' in table \'branch\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablebranch.br_ComputerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int br_Seed {
                get {
                    return ((int)(this[this.tablebranch.br_SeedColumn]));
                }
                set {
                    this[this.tablebranch.br_SeedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public employeeRow employeeRow {
                get {
                    return ((employeeRow)(this.GetParentRow(this.Table.ParentRelations["FK_branch_employee"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_branch_employee"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TmpPaysRow : global::System.Data.DataRow {
            
            private TmpPaysDataTable tableTmpPays;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TmpPaysRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTmpPays = ((TmpPaysDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Triggered_Orders_ViewRowChangeEvent : global::System.EventArgs {
            
            private Triggered_Orders_ViewRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Triggered_Orders_ViewRowChangeEvent(Triggered_Orders_ViewRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Triggered_Orders_ViewRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
