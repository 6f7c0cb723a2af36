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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isclient_nameNull() {
                return this.IsNull(this.tableclient.client_nameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setclient_nameNull() {
                this[this.tableclient.client_nameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isclient_phone1Null() {
                return this.IsNull(this.tableclient.client_phone1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setclient_phone1Null() {
                this[this.tableclient.client_phone1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isclient_phone2Null() {
                return this.IsNull(this.tableclient.client_phone2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setclient_phone2Null() {
                this[this.tableclient.client_phone2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isclient_mobileNull() {
                return this.IsNull(this.tableclient.client_mobileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setclient_mobileNull() {
                this[this.tableclient.client_mobileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isclient_addressNull() {
                return this.IsNull(this.tableclient.client_addressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setclient_addressNull() {
                this[this.tableclient.client_addressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isclient_emailNull() {
                return this.IsNull(this.tableclient.client_emailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setclient_emailNull() {
                this[this.tableclient.client_emailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isclient_stateNull() {
                return this.IsNull(this.tableclient.client_stateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setclient_stateNull() {
                this[this.tableclient.client_stateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public orderRow[] GetorderRows() {
                return ((orderRow[])(this.GetChildRows(this.Table.ChildRelations["FK_order_client"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public triggered_orderRow[] Gettriggered_orderRows() {
                return ((triggered_orderRow[])(this.GetChildRows(this.Table.ChildRelations["FK_triggered_order_client"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InvoicesRow[] GetInvoicesRows() {
                return ((InvoicesRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Invoices_client"])));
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isitem_nameNull() {
                return this.IsNull(this.tableitem.item_nameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setitem_nameNull() {
                this[this.tableitem.item_nameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isitem_dealer_priceNull() {
                return this.IsNull(this.tableitem.item_dealer_priceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setitem_dealer_priceNull() {
                this[this.tableitem.item_dealer_priceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isitem_imageNull() {
                return this.IsNull(this.tableitem.item_imageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setitem_imageNull() {
                this[this.tableitem.item_imageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isitem_isGroupNull() {
                return this.IsNull(this.tableitem.item_isGroupColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setitem_isGroupNull() {
                this[this.tableitem.item_isGroupColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isitem_BarCodeNull() {
                return this.IsNull(this.tableitem.item_BarCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setitem_BarCodeNull() {
                this[this.tableitem.item_BarCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isitem_DescriptionNull() {
                return this.IsNull(this.tableitem.item_DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setitem_DescriptionNull() {
                this[this.tableitem.item_DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TmpRelocationRow[] GetTmpRelocationRows() {
                return ((TmpRelocationRow[])(this.GetChildRows(this.Table.ChildRelations["item_TmpRelocation"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public order_itemsRow[] Getorder_itemsRows() {
                return ((order_itemsRow[])(this.GetChildRows(this.Table.ChildRelations["FK_order_items_item"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ship_itemsRow[] Getship_itemsRows() {
                return ((ship_itemsRow[])(this.GetChildRows(this.Table.ChildRelations["FK_ship_items_item"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branch_itemsRow[] Getbranch_itemsRows() {
                return ((branch_itemsRow[])(this.GetChildRows(this.Table.ChildRelations["FK_branch_items_item"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Group_itemRow[] GetGroup_itemRowsByFK_Group_item_item() {
                return ((Group_itemRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Group_item_item"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Group_itemRow[] GetGroup_itemRowsByFK_Group_item_item1() {
                return ((Group_itemRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Group_item_item1"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public triggered_order_itemsRow[] Gettriggered_order_itemsRows() {
                return ((triggered_order_itemsRow[])(this.GetChildRows(this.Table.ChildRelations["FK_triggered_order_items_item"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Invoice_ItemsRow[] GetInvoice_ItemsRows() {
                return ((Invoice_ItemsRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Invoice_Items_item"])));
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsimageNull() {
                return this.IsNull(this.tableItem_image.imageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetimageNull() {
                this[this.tableItem_image.imageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public itemRow[] GetitemRows() {
                return ((itemRow[])(this.GetChildRows(this.Table.ChildRelations["FK_item_Item_image"])));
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstypeNull() {
                return this.IsNull(this.tableItem_Type.typeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettypeNull() {
                this[this.tableItem_Type.typeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType_ParentNull() {
                return this.IsNull(this.tableItem_Type.Type_ParentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType_ParentNull() {
                this[this.tableItem_Type.Type_ParentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public itemRow[] GetitemRows() {
                return ((itemRow[])(this.GetChildRows(this.Table.ChildRelations["FK_item_Item_Type"])));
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Order_empRow[] GetOrder_empRows() {
                return ((Order_empRow[])(this.GetChildRows(this.Table.ChildRelations["order_Order_emp"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public order_itemsRow[] Getorder_itemsRows() {
                return ((order_itemsRow[])(this.GetChildRows(this.Table.ChildRelations["FK_order_items_order"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public paymentRow[] GetpaymentRows() {
                return ((paymentRow[])(this.GetChildRows(this.Table.ChildRelations["FK_payment_order"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Order_InvoiceRow[] GetOrder_InvoiceRows() {
                return ((Order_InvoiceRow[])(this.GetChildRows(this.Table.ChildRelations["FK_OrderInvoice_order"])));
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isori_item_discountNull() {
                return this.IsNull(this.tableorder_items.ori_item_discountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setori_item_discountNull() {
                this[this.tableorder_items.ori_item_discountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isori_item_costNull() {
                return this.IsNull(this.tableorder_items.ori_item_costColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setori_item_costNull() {
                this[this.tableorder_items.ori_item_costColumn] = global::System.Convert.DBNull;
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ship_itemsRow[] Getship_itemsRows() {
                return ((ship_itemsRow[])(this.GetChildRows(this.Table.ChildRelations["FK_ship_items_shipment"])));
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isalert_empNull() {
                return this.IsNull(this.tablealert.alert_empColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setalert_empNull() {
                this[this.tablealert.alert_empColumn] = global::System.Convert.DBNull;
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Istitle_levelNull() {
                return this.IsNull(this.tabletitles.title_levelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Settitle_levelNull() {
                this[this.tabletitles.title_levelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Istitle_nameNull() {
                return this.IsNull(this.tabletitles.title_nameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Settitle_nameNull() {
                this[this.tabletitles.title_nameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public employeeRow[] GetemployeeRows() {
                return ((employeeRow[])(this.GetChildRows(this.Table.ChildRelations["FK_employee_titles"])));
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isbr_nameNull() {
                return this.IsNull(this.tableTriggered_Orders_View.br_nameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setbr_nameNull() {
                this[this.tableTriggered_Orders_View.br_nameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModified_RowsNull() {
                return this.IsNull(this.tableTriggered_Orders_View.Modified_RowsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModified_RowsNull() {
                this[this.tableTriggered_Orders_View.Modified_RowsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isclient_nameNull() {
                return this.IsNull(this.tableTriggered_Orders_View.client_nameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setclient_nameNull() {
                this[this.tableTriggered_Orders_View.client_nameColumn] = global::System.Convert.DBNull;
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Issupp_nameNull() {
                return this.IsNull(this.tablesupplier.supp_nameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setsupp_nameNull() {
                this[this.tablesupplier.supp_nameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Issupp_phone1Null() {
                return this.IsNull(this.tablesupplier.supp_phone1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setsupp_phone1Null() {
                this[this.tablesupplier.supp_phone1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Issupp_phone2Null() {
                return this.IsNull(this.tablesupplier.supp_phone2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setsupp_phone2Null() {
                this[this.tablesupplier.supp_phone2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Issupp_addressNull() {
                return this.IsNull(this.tablesupplier.supp_addressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setsupp_addressNull() {
                this[this.tablesupplier.supp_addressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Issupp_contactNameNull() {
                return this.IsNull(this.tablesupplier.supp_contactNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setsupp_contactNameNull() {
                this[this.tablesupplier.supp_contactNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Issupp_contactPhoneNull() {
                return this.IsNull(this.tablesupplier.supp_contactPhoneColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setsupp_contactPhoneNull() {
                this[this.tablesupplier.supp_contactPhoneColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Issupp_contactAddressNull() {
                return this.IsNull(this.tablesupplier.supp_contactAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setsupp_contactAddressNull() {
                this[this.tablesupplier.supp_contactAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Issupp_contactEmailNull() {
                return this.IsNull(this.tablesupplier.supp_contactEmailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setsupp_contactEmailNull() {
                this[this.tablesupplier.supp_contactEmailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public itemRow[] GetitemRows() {
                return ((itemRow[])(this.GetChildRows(this.Table.ChildRelations["FK_item_supplier"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public shipmentRow[] GetshipmentRows() {
                return ((shipmentRow[])(this.GetChildRows(this.Table.ChildRelations["FK_shipment_supplier"])));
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isbr_nameNull() {
                return this.IsNull(this.tablebranch.br_nameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setbr_nameNull() {
                this[this.tablebranch.br_nameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isbr_addressNull() {
                return this.IsNull(this.tablebranch.br_addressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setbr_addressNull() {
                this[this.tablebranch.br_addressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isbr_phone1Null() {
                return this.IsNull(this.tablebranch.br_phone1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setbr_phone1Null() {
                this[this.tablebranch.br_phone1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isbr_phone2Null() {
                return this.IsNull(this.tablebranch.br_phone2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setbr_phone2Null() {
                this[this.tablebranch.br_phone2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isbr_managerNull() {
                return this.IsNull(this.tablebranch.br_managerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setbr_managerNull() {
                this[this.tablebranch.br_managerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isbr_ComputerNull() {
                return this.IsNull(this.tablebranch.br_ComputerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setbr_ComputerNull() {
                this[this.tablebranch.br_ComputerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branch_itemsRow[] Getbranch_itemsRows() {
                return ((branch_itemsRow[])(this.GetChildRows(this.Table.ChildRelations["FK_branch_items_branch"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public orderRow[] GetorderRows() {
                return ((orderRow[])(this.GetChildRows(this.Table.ChildRelations["FK_order_branch"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public shipmentRow[] GetshipmentRows() {
                return ((shipmentRow[])(this.GetChildRows(this.Table.ChildRelations["FK_shipment_branch"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public alertRow[] GetalertRows() {
                return ((alertRow[])(this.GetChildRows(this.Table.ChildRelations["FK_alert_branch"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RelocationRow[] GetRelocationRowsByFK_Relocation_branch() {
                return ((RelocationRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Relocation_branch"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RelocationRow[] GetRelocationRowsByFK_Relocation_branch1() {
                return ((RelocationRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Relocation_branch1"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public triggered_orderRow[] Gettriggered_orderRows() {
                return ((triggered_orderRow[])(this.GetChildRows(this.Table.ChildRelations["FK_triggered_order_branch"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InvoicesRow[] GetInvoicesRows() {
                return ((InvoicesRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Invoices_branch"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NotesRow[] GetNotesRows() {
                return ((NotesRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Notes_branch"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public employeeRow[] GetemployeeRows() {
                return ((employeeRow[])(this.GetChildRows(this.Table.ChildRelations["FK_employee_branch"])));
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
        public class branch_itemsRowChangeEvent : global::System.EventArgs {
            
            private branch_itemsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branch_itemsRowChangeEvent(branch_itemsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branch_itemsRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class clientRowChangeEvent : global::System.EventArgs {
            
            private clientRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public clientRowChangeEvent(clientRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public clientRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class itemRowChangeEvent : global::System.EventArgs {
            
            private itemRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public itemRowChangeEvent(itemRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public itemRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Item_imageRowChangeEvent : global::System.EventArgs {
            
            private Item_imageRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Item_imageRowChangeEvent(Item_imageRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Item_imageRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Item_TypeRowChangeEvent : global::System.EventArgs {
            
            private Item_TypeRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Item_TypeRowChangeEvent(Item_TypeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Item_TypeRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class orderRowChangeEvent : global::System.EventArgs {
            
            private orderRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public orderRowChangeEvent(orderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public orderRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class order_itemsRowChangeEvent : global::System.EventArgs {
            
            private order_itemsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public order_itemsRowChangeEvent(order_itemsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public order_itemsRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class paymentRowChangeEvent : global::System.EventArgs {
            
            private paymentRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public paymentRowChangeEvent(paymentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public paymentRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class permissionRowChangeEvent : global::System.EventArgs {
            
            private permissionRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public permissionRowChangeEvent(permissionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public permissionRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ship_itemsRowChangeEvent : global::System.EventArgs {
            
            private ship_itemsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ship_itemsRowChangeEvent(ship_itemsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ship_itemsRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class shipmentRowChangeEvent : global::System.EventArgs {
            
            private shipmentRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public shipmentRowChangeEvent(shipmentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public shipmentRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class alertRowChangeEvent : global::System.EventArgs {
            
            private alertRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public alertRowChangeEvent(alertRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public alertRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RelocationRowChangeEvent : global::System.EventArgs {
            
            private RelocationRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RelocationRowChangeEvent(RelocationRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RelocationRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OrderSearchRowChangeEvent : global::System.EventArgs {
            
            private OrderSearchRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderSearchRowChangeEvent(OrderSearchRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderSearchRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ordersRowChangeEvent : global::System.EventArgs {
            
            private ordersRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ordersRowChangeEvent(ordersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ordersRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ShipSearchRowChangeEvent : global::System.EventArgs {
            
            private ShipSearchRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShipSearchRowChangeEvent(ShipSearchRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShipSearchRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OrderDetailsRowChangeEvent : global::System.EventArgs {
            
            private OrderDetailsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDetailsRowChangeEvent(OrderDetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDetailsRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class paid1RowChangeEvent : global::System.EventArgs {
            
            private paid1Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public paid1RowChangeEvent(paid1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public paid1Row Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class unpaid1RowChangeEvent : global::System.EventArgs {
            
            private unpaid1Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public unpaid1RowChangeEvent(unpaid1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public unpaid1Row Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TmpRelocationRowChangeEvent : global::System.EventArgs {
            
            private TmpRelocationRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TmpRelocationRowChangeEvent(TmpRelocationRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TmpRelocationRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Order_empRowChangeEvent : global::System.EventArgs {
            
            private Order_empRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Order_empRowChangeEvent(Order_empRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Order_empRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Group_itemRowChangeEvent : global::System.EventArgs {
            
            private Group_itemRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Group_itemRowChangeEvent(Group_itemRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Group_itemRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class triggered_Order_Items_ViewRowChangeEvent : global::System.EventArgs {
            
            private triggered_Order_Items_ViewRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public triggered_Order_Items_ViewRowChangeEvent(triggered_Order_Items_ViewRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public triggered_Order_Items_ViewRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class triggered_orderRowChangeEvent : global::System.EventArgs {
            
            private triggered_orderRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public triggered_orderRowChangeEvent(triggered_orderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public triggered_orderRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class triggered_order_itemsRowChangeEvent : global::System.EventArgs {
            
            private triggered_order_itemsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public triggered_order_itemsRowChangeEvent(triggered_order_itemsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public triggered_order_itemsRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AvailableItemsRowChangeEvent : global::System.EventArgs {
            
            private AvailableItemsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AvailableItemsRowChangeEvent(AvailableItemsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AvailableItemsRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Account_GuideRowChangeEvent : global::System.EventArgs {
            
            private Account_GuideRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Account_GuideRowChangeEvent(Account_GuideRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Account_GuideRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InvoicesRowChangeEvent : global::System.EventArgs {
            
            private InvoicesRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InvoicesRowChangeEvent(InvoicesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InvoicesRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Account_NotesRowChangeEvent : global::System.EventArgs {
            
            private Account_NotesRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Account_NotesRowChangeEvent(Account_NotesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Account_NotesRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Annual_AccountsRowChangeEvent : global::System.EventArgs {
            
            private Annual_AccountsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Annual_AccountsRowChangeEvent(Annual_AccountsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Annual_AccountsRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Cheque_DetailsRowChangeEvent : global::System.EventArgs {
            
            private Cheque_DetailsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Cheque_DetailsRowChangeEvent(Cheque_DetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Cheque_DetailsRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Invoice_ItemsRowChangeEvent : global::System.EventArgs {
            
            private Invoice_ItemsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Invoice_ItemsRowChangeEvent(Invoice_ItemsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Invoice_ItemsRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class NotesRowChangeEvent : global::System.EventArgs {
            
            private NotesRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NotesRowChangeEvent(NotesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NotesRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Order_InvoiceRowChangeEvent : global::System.EventArgs {
            
            private Order_InvoiceRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Order_InvoiceRowChangeEvent(Order_InvoiceRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Order_InvoiceRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class employeeRowChangeEvent : global::System.EventArgs {
            
            private employeeRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public employeeRowChangeEvent(employeeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public employeeRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class titlesRowChangeEvent : global::System.EventArgs {
            
            private titlesRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public titlesRowChangeEvent(titlesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public titlesRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class supplierRowChangeEvent : global::System.EventArgs {
            
            private supplierRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public supplierRowChangeEvent(supplierRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public supplierRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class branchRowChangeEvent : global::System.EventArgs {
            
            private branchRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branchRowChangeEvent(branchRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branchRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TmpPaysRowChangeEvent : global::System.EventArgs {
            
            private TmpPaysRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TmpPaysRowChangeEvent(TmpPaysRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TmpPaysRow Row {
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
