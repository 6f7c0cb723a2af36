namespace Octopus {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TiffDB : global::System.Data.DataSet {
        public partial class alertRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isalert_snoozeNull() {
                return this.IsNull(this.tablealert.alert_snoozeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setalert_snoozeNull() {
                this[this.tablealert.alert_snoozeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isalert_periodNull() {
                return this.IsNull(this.tablealert.alert_periodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setalert_periodNull() {
                this[this.tablealert.alert_periodColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class RelocationRow : global::System.Data.DataRow {
            private RelocationDataTable tableRelocation;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RelocationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRelocation = ((RelocationDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ID {
                get {
                    return ((long)(this[this.tableRelocation.IDColumn]));
                }
                set {
                    this[this.tableRelocation.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long rel_from {
                get {
                    return ((long)(this[this.tableRelocation.rel_fromColumn]));
                }
                set {
                    this[this.tableRelocation.rel_fromColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long rel_to {
                get {
                    return ((long)(this[this.tableRelocation.rel_toColumn]));
                }
                set {
                    this[this.tableRelocation.rel_toColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime rel_date {
                get {
                    return ((global::System.DateTime)(this[this.tableRelocation.rel_dateColumn]));
                }
                set {
                    this[this.tableRelocation.rel_dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string rel_ItemId {
                get {
                    return ((string)(this[this.tableRelocation.rel_ItemIdColumn]));
                }
                set {
                    this[this.tableRelocation.rel_ItemIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int rel_count {
                get {
                    return ((int)(this[this.tableRelocation.rel_countColumn]));
                }
                set {
                    this[this.tableRelocation.rel_countColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool rel_status {
                get {
                    try {
                        return ((bool)(this[this.tableRelocation.rel_statusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'rel_status\' in table \'Relocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRelocation.rel_statusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string rel_comment {
                get {
                    try {
                        return ((string)(this[this.tableRelocation.rel_commentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'rel_comment\' in table \'Relocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRelocation.rel_commentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime rel_approval_date {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRelocation.rel_approval_dateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'rel_approval_date\' in table \'Relocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRelocation.rel_approval_dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long rel_branch_manager_id {
                get {
                    try {
                        return ((long)(this[this.tableRelocation.rel_branch_manager_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'rel_branch_manager_id\' in table \'Relocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRelocation.rel_branch_manager_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branchRow branchRowByFK_Relocation_branch {
                get {
                    return ((branchRow)(this.GetParentRow(this.Table.ParentRelations["FK_Relocation_branch"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Relocation_branch"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branchRow branchRowByFK_Relocation_branch1 {
                get {
                    return ((branchRow)(this.GetParentRow(this.Table.ParentRelations["FK_Relocation_branch1"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Relocation_branch1"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isrel_statusNull() {
                return this.IsNull(this.tableRelocation.rel_statusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setrel_statusNull() {
                this[this.tableRelocation.rel_statusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isrel_commentNull() {
                return this.IsNull(this.tableRelocation.rel_commentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setrel_commentNull() {
                this[this.tableRelocation.rel_commentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isrel_approval_dateNull() {
                return this.IsNull(this.tableRelocation.rel_approval_dateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setrel_approval_dateNull() {
                this[this.tableRelocation.rel_approval_dateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isrel_branch_manager_idNull() {
                return this.IsNull(this.tableRelocation.rel_branch_manager_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setrel_branch_manager_idNull() {
                this[this.tableRelocation.rel_branch_manager_idColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OrderSearchRow : global::System.Data.DataRow {
            private OrderSearchDataTable tableOrderSearch;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderSearchRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrderSearch = ((OrderSearchDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string client_name {
                get {
                    return ((string)(this[this.tableOrderSearch.client_nameColumn]));
                }
                set {
                    this[this.tableOrderSearch.client_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_id {
                get {
                    return ((long)(this[this.tableOrderSearch.order_idColumn]));
                }
                set {
                    this[this.tableOrderSearch.order_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short order_status {
                get {
                    return ((short)(this[this.tableOrderSearch.order_statusColumn]));
                }
                set {
                    this[this.tableOrderSearch.order_statusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime order_date {
                get {
                    return ((global::System.DateTime)(this[this.tableOrderSearch.order_dateColumn]));
                }
                set {
                    this[this.tableOrderSearch.order_dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string item_name {
                get {
                    return ((string)(this[this.tableOrderSearch.item_nameColumn]));
                }
                set {
                    this[this.tableOrderSearch.item_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double pay_amount {
                get {
                    try {
                        return ((double)(this[this.tableOrderSearch.pay_amountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'pay_amount\' in table \'OrderSearch\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderSearch.pay_amountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short pay_type {
                get {
                    try {
                        return ((short)(this[this.tableOrderSearch.pay_typeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'pay_type\' in table \'OrderSearch\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderSearch.pay_typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime pay_date {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderSearch.pay_dateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'pay_date\' in table \'OrderSearch\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderSearch.pay_dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_branch {
                get {
                    return ((long)(this[this.tableOrderSearch.order_branchColumn]));
                }
                set {
                    this[this.tableOrderSearch.order_branchColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double order_price {
                get {
                    return ((double)(this[this.tableOrderSearch.order_priceColumn]));
                }
                set {
                    this[this.tableOrderSearch.order_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Ispay_amountNull() {
                return this.IsNull(this.tableOrderSearch.pay_amountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setpay_amountNull() {
                this[this.tableOrderSearch.pay_amountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Ispay_typeNull() {
                return this.IsNull(this.tableOrderSearch.pay_typeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setpay_typeNull() {
                this[this.tableOrderSearch.pay_typeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Ispay_dateNull() {
                return this.IsNull(this.tableOrderSearch.pay_dateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setpay_dateNull() {
                this[this.tableOrderSearch.pay_dateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ordersRow : global::System.Data.DataRow {
            private ordersDataTable tableorders;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ordersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableorders = ((ordersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_id {
                get {
                    return ((long)(this[this.tableorders.order_idColumn]));
                }
                set {
                    this[this.tableorders.order_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short order_status {
                get {
                    return ((short)(this[this.tableorders.order_statusColumn]));
                }
                set {
                    this[this.tableorders.order_statusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime order_date {
                get {
                    return ((global::System.DateTime)(this[this.tableorders.order_dateColumn]));
                }
                set {
                    this[this.tableorders.order_dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double order_discount {
                get {
                    return ((double)(this[this.tableorders.order_discountColumn]));
                }
                set {
                    this[this.tableorders.order_discountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double order_price {
                get {
                    return ((double)(this[this.tableorders.order_priceColumn]));
                }
                set {
                    this[this.tableorders.order_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long pay_id {
                get {
                    return ((long)(this[this.tableorders.pay_idColumn]));
                }
                set {
                    this[this.tableorders.pay_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short pay_type {
                get {
                    return ((short)(this[this.tableorders.pay_typeColumn]));
                }
                set {
                    this[this.tableorders.pay_typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime pay_date {
                get {
                    return ((global::System.DateTime)(this[this.tableorders.pay_dateColumn]));
                }
                set {
                    this[this.tableorders.pay_dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double pay_amount {
                get {
                    return ((double)(this[this.tableorders.pay_amountColumn]));
                }
                set {
                    this[this.tableorders.pay_amountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short pay_status {
                get {
                    return ((short)(this[this.tableorders.pay_statusColumn]));
                }
                set {
                    this[this.tableorders.pay_statusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string client_name {
                get {
                    return ((string)(this[this.tableorders.client_nameColumn]));
                }
                set {
                    this[this.tableorders.client_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ori_item_count {
                get {
                    return ((int)(this[this.tableorders.ori_item_countColumn]));
                }
                set {
                    this[this.tableorders.ori_item_countColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ori_item_price {
                get {
                    return ((double)(this[this.tableorders.ori_item_priceColumn]));
                }
                set {
                    this[this.tableorders.ori_item_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ori_item_discount {
                get {
                    try {
                        return ((double)(this[this.tableorders.ori_item_discountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ori_item_discount\' in table \'orders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableorders.ori_item_discountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long item_id {
                get {
                    return ((long)(this[this.tableorders.item_idColumn]));
                }
                set {
                    this[this.tableorders.item_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string item_name {
                get {
                    return ((string)(this[this.tableorders.item_nameColumn]));
                }
                set {
                    this[this.tableorders.item_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long item_type {
                get {
                    return ((long)(this[this.tableorders.item_typeColumn]));
                }
                set {
                    this[this.tableorders.item_typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isori_item_discountNull() {
                return this.IsNull(this.tableorders.ori_item_discountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setori_item_discountNull() {
                this[this.tableorders.ori_item_discountColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ShipSearchRow : global::System.Data.DataRow {
            private ShipSearchDataTable tableShipSearch;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ShipSearchRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableShipSearch = ((ShipSearchDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ship_id {
                get {
                    return ((long)(this[this.tableShipSearch.ship_idColumn]));
                }
                set {
                    this[this.tableShipSearch.ship_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ship_date {
                get {
                    return ((global::System.DateTime)(this[this.tableShipSearch.ship_dateColumn]));
                }
                set {
                    this[this.tableShipSearch.ship_dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ship_destination {
                get {
                    return ((int)(this[this.tableShipSearch.ship_destinationColumn]));
                }
                set {
                    this[this.tableShipSearch.ship_destinationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ship_supplier {
                get {
                    return ((int)(this[this.tableShipSearch.ship_supplierColumn]));
                }
                set {
                    this[this.tableShipSearch.ship_supplierColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ship_cost {
                get {
                    return ((double)(this[this.tableShipSearch.ship_costColumn]));
                }
                set {
                    this[this.tableShipSearch.ship_costColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long item_id {
                get {
                    return ((long)(this[this.tableShipSearch.item_idColumn]));
                }
                set {
                    this[this.tableShipSearch.item_idColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OrderDetailsRow : global::System.Data.DataRow {
            private OrderDetailsDataTable tableOrderDetails;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrderDetails = ((OrderDetailsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ori_order_id {
                get {
                    return ((long)(this[this.tableOrderDetails.ori_order_idColumn]));
                }
                set {
                    this[this.tableOrderDetails.ori_order_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ori_item_id {
                get {
                    return ((long)(this[this.tableOrderDetails.ori_item_idColumn]));
                }
                set {
                    this[this.tableOrderDetails.ori_item_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ori_item_count {
                get {
                    return ((int)(this[this.tableOrderDetails.ori_item_countColumn]));
                }
                set {
                    this[this.tableOrderDetails.ori_item_countColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ori_item_price {
                get {
                    return ((double)(this[this.tableOrderDetails.ori_item_priceColumn]));
                }
                set {
                    this[this.tableOrderDetails.ori_item_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ori_item_discount {
                get {
                    try {
                        return ((double)(this[this.tableOrderDetails.ori_item_discountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ori_item_discount\' in table \'OrderDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.ori_item_discountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string item_name {
                get {
                    return ((string)(this[this.tableOrderDetails.item_nameColumn]));
                }
                set {
                    this[this.tableOrderDetails.item_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double item_cost {
                get {
                    return ((double)(this[this.tableOrderDetails.item_costColumn]));
                }
                set {
                    this[this.tableOrderDetails.item_costColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double item_price {
                get {
                    return ((double)(this[this.tableOrderDetails.item_priceColumn]));
                }
                set {
                    this[this.tableOrderDetails.item_priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int item_count {
                get {
                    return ((int)(this[this.tableOrderDetails.item_countColumn]));
                }
                set {
                    this[this.tableOrderDetails.item_countColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string supp_name {
                get {
                    return ((string)(this[this.tableOrderDetails.supp_nameColumn]));
                }
                set {
                    this[this.tableOrderDetails.supp_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long supp_id {
                get {
                    return ((long)(this[this.tableOrderDetails.supp_idColumn]));
                }
                set {
                    this[this.tableOrderDetails.supp_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string type {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.typeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'type\' in table \'OrderDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isori_item_discountNull() {
                return this.IsNull(this.tableOrderDetails.ori_item_discountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setori_item_discountNull() {
                this[this.tableOrderDetails.ori_item_discountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstypeNull() {
                return this.IsNull(this.tableOrderDetails.typeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettypeNull() {
                this[this.tableOrderDetails.typeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class paid1Row : global::System.Data.DataRow {
            private paid1DataTable tablepaid1;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal paid1Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablepaid1 = ((paid1DataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_id {
                get {
                    return ((long)(this[this.tablepaid1.order_idColumn]));
                }
                set {
                    this[this.tablepaid1.order_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Expr1 {
                get {
                    try {
                        return ((double)(this[this.tablepaid1.Expr1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Expr1\' in table \'paid1\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablepaid1.Expr1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExpr1Null() {
                return this.IsNull(this.tablepaid1.Expr1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExpr1Null() {
                this[this.tablepaid1.Expr1Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class unpaid1Row : global::System.Data.DataRow {
            private unpaid1DataTable tableunpaid1;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal unpaid1Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableunpaid1 = ((unpaid1DataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double unpaid {
                get {
                    try {
                        return ((double)(this[this.tableunpaid1.unpaidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unpaid\' in table \'unpaid1\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableunpaid1.unpaidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long order_id {
                get {
                    return ((long)(this[this.tableunpaid1.order_idColumn]));
                }
                set {
                    this[this.tableunpaid1.order_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunpaidNull() {
                return this.IsNull(this.tableunpaid1.unpaidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunpaidNull() {
                this[this.tableunpaid1.unpaidColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TmpRelocationRow : global::System.Data.DataRow {
            private TmpRelocationDataTable tableTmpRelocation;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TmpRelocationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTmpRelocation = ((TmpRelocationDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string rel_from {
                get {
                    try {
                        return ((string)(this[this.tableTmpRelocation.rel_fromColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'rel_from\' in table \'TmpRelocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTmpRelocation.rel_fromColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string rel_to {
                get {
                    try {
                        return ((string)(this[this.tableTmpRelocation.rel_toColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'rel_to\' in table \'TmpRelocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTmpRelocation.rel_toColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long itemid {
                get {
                    try {
                        return ((long)(this[this.tableTmpRelocation.itemidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'itemid\' in table \'TmpRelocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTmpRelocation.itemidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int itemcount {
                get {
                    try {
                        return ((int)(this[this.tableTmpRelocation.itemcountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'itemcount\' in table \'TmpRelocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTmpRelocation.itemcountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime reldate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTmpRelocation.reldateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'reldate\' in table \'TmpRelocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTmpRelocation.reldateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public itemRow itemRow {
                get {
                    return ((itemRow)(this.GetParentRow(this.Table.ParentRelations["item_TmpRelocation"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["item_TmpRelocation"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isrel_fromNull() {
                return this.IsNull(this.tableTmpRelocation.rel_fromColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setrel_fromNull() {
                this[this.tableTmpRelocation.rel_fromColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isrel_toNull() {
                return this.IsNull(this.tableTmpRelocation.rel_toColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setrel_toNull() {
                this[this.tableTmpRelocation.rel_toColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsitemidNull() {
                return this.IsNull(this.tableTmpRelocation.itemidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetitemidNull() {
                this[this.tableTmpRelocation.itemidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsitemcountNull() {
                return this.IsNull(this.tableTmpRelocation.itemcountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetitemcountNull() {
                this[this.tableTmpRelocation.itemcountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsreldateNull() {
                return this.IsNull(this.tableTmpRelocation.reldateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetreldateNull() {
                this[this.tableTmpRelocation.reldateColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
