#pragma warning disable 1591

namespace Octopus {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TiffDB : global::System.Data.DataSet {
        
        private branch_itemsDataTable tablebranch_items;
        
        private clientDataTable tableclient;
        
        private itemDataTable tableitem;
        
        private Item_imageDataTable tableItem_image;
        
        private Item_TypeDataTable tableItem_Type;
        
        private orderDataTable tableorder;
        
        private order_itemsDataTable tableorder_items;
        
        private paymentDataTable tablepayment;
        
        private permissionDataTable tablepermission;
        
        private ship_itemsDataTable tableship_items;
        
        private shipmentDataTable tableshipment;
        
        private alertDataTable tablealert;
        
        private RelocationDataTable tableRelocation;
        
        private OrderSearchDataTable tableOrderSearch;
        
        private ordersDataTable tableorders;
        
        private ShipSearchDataTable tableShipSearch;
        
        private OrderDetailsDataTable tableOrderDetails;
        
        private paid1DataTable tablepaid1;
        
        private unpaid1DataTable tableunpaid1;
        
        private TmpRelocationDataTable tableTmpRelocation;
        
        private Order_empDataTable tableOrder_emp;
        
        private Group_itemDataTable tableGroup_item;
        
        private triggered_Order_Items_ViewDataTable tabletriggered_Order_Items_View;
        
        private triggered_orderDataTable tabletriggered_order;
        
        private triggered_order_itemsDataTable tabletriggered_order_items;
        
        private AvailableItemsDataTable tableAvailableItems;
        
        private Account_GuideDataTable tableAccount_Guide;
        
        private InvoicesDataTable tableInvoices;
        
        private Account_NotesDataTable tableAccount_Notes;
        
        private Annual_AccountsDataTable tableAnnual_Accounts;
        
        private Cheque_DetailsDataTable tableCheque_Details;
        
        private Invoice_ItemsDataTable tableInvoice_Items;
        
        private NotesDataTable tableNotes;
        
        private Order_InvoiceDataTable tableOrder_Invoice;
        
        private employeeDataTable tableemployee;
        
        private titlesDataTable tabletitles;
        
        private Triggered_Orders_ViewDataTable tableTriggered_Orders_View;
        
        private supplierDataTable tablesupplier;
        
        private branchDataTable tablebranch;
        
        private TmpPaysDataTable tableTmpPays;
        
        private global::System.Data.DataRelation relationitem_TmpRelocation;
        
        private global::System.Data.DataRelation relationorder_Order_emp;
        
        private global::System.Data.DataRelation relationFK_item_Item_image;
        
        private global::System.Data.DataRelation relationFK_item_Item_Type;
        
        private global::System.Data.DataRelation relationFK_order_client;
        
        private global::System.Data.DataRelation relationFK_order_items_item;
        
        private global::System.Data.DataRelation relationFK_order_items_order;
        
        private global::System.Data.DataRelation relationFK_payment_order;
        
        private global::System.Data.DataRelation relationFK_ship_items_item;
        
        private global::System.Data.DataRelation relationFK_ship_items_shipment;
        
        private global::System.Data.DataRelation relationFK_branch_items_item;
        
        private global::System.Data.DataRelation relationFK_Group_item_item;
        
        private global::System.Data.DataRelation relationFK_Group_item_item1;
        
        private global::System.Data.DataRelation relationFK_triggered_order_client;
        
        private global::System.Data.DataRelation relationFK_triggered_order_items_item;
        
        private global::System.Data.DataRelation relationFK_triggered_order_items_triggered_order;
        
        private global::System.Data.DataRelation relationFK_Invoices_client;
        
        private global::System.Data.DataRelation relationFK_Account_Notes_Account_Guide;
        
        private global::System.Data.DataRelation relationFK_Annual_Accounts_Account_Guide;
        
        private global::System.Data.DataRelation relationFK_Invoice_Items_Invoices;
        
        private global::System.Data.DataRelation relationFK_Invoice_Items_item;
        
        private global::System.Data.DataRelation relationFK_Account_Notes_Notes;
        
        private global::System.Data.DataRelation relationFK_Cheque_Details_Notes;
        
        private global::System.Data.DataRelation relationFK_OrderInvoice_Invoices;
        
        private global::System.Data.DataRelation relationFK_OrderInvoice_order;
        
        private global::System.Data.DataRelation relationFK_permission_employee;
        
        private global::System.Data.DataRelation relationFK_alert_employee;
        
        private global::System.Data.DataRelation relationFK_Order_emp_employee;
        
        private global::System.Data.DataRelation relationFK_employee_titles;
        
        private global::System.Data.DataRelation relationFK_item_supplier;
        
        private global::System.Data.DataRelation relationFK_shipment_supplier;
        
        private global::System.Data.DataRelation relationFK_branch_items_branch;
        
        private global::System.Data.DataRelation relationFK_order_branch;
        
        private global::System.Data.DataRelation relationFK_shipment_branch;
        
        private global::System.Data.DataRelation relationFK_alert_branch;
        
        private global::System.Data.DataRelation relationFK_Relocation_branch;
        
        private global::System.Data.DataRelation relationFK_Relocation_branch1;
        
        private global::System.Data.DataRelation relationFK_triggered_order_branch;
        
        private global::System.Data.DataRelation relationFK_Invoices_branch;
        
        private global::System.Data.DataRelation relationFK_Notes_branch;
        
        private global::System.Data.DataRelation relationFK_employee_branch;
        
        private global::System.Data.DataRelation relationFK_branch_employee;
        
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public TiffDB() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public employeeDataTable employee {
            get {
                return this.tableemployee;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public branchDataTable branch {
            get {
                return this.tablebranch;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void Triggered_Orders_ViewRowChangeEventHandler(object sender, Triggered_Orders_ViewRowChangeEvent e);
    }
}

#pragma warning restore 1591
