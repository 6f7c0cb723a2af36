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
        protected TiffDB(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["branch_items"] != null)) {
                    base.Tables.Add(new branch_itemsDataTable(ds.Tables["branch_items"]));
                }
                if ((ds.Tables["client"] != null)) {
                    base.Tables.Add(new clientDataTable(ds.Tables["client"]));
                }
                if ((ds.Tables["item"] != null)) {
                    base.Tables.Add(new itemDataTable(ds.Tables["item"]));
                }
                if ((ds.Tables["Item_image"] != null)) {
                    base.Tables.Add(new Item_imageDataTable(ds.Tables["Item_image"]));
                }
                if ((ds.Tables["Item_Type"] != null)) {
                    base.Tables.Add(new Item_TypeDataTable(ds.Tables["Item_Type"]));
                }
                if ((ds.Tables["order"] != null)) {
                    base.Tables.Add(new orderDataTable(ds.Tables["order"]));
                }
                if ((ds.Tables["order_items"] != null)) {
                    base.Tables.Add(new order_itemsDataTable(ds.Tables["order_items"]));
                }
                if ((ds.Tables["payment"] != null)) {
                    base.Tables.Add(new paymentDataTable(ds.Tables["payment"]));
                }
                if ((ds.Tables["permission"] != null)) {
                    base.Tables.Add(new permissionDataTable(ds.Tables["permission"]));
                }
                if ((ds.Tables["ship_items"] != null)) {
                    base.Tables.Add(new ship_itemsDataTable(ds.Tables["ship_items"]));
                }
                if ((ds.Tables["shipment"] != null)) {
                    base.Tables.Add(new shipmentDataTable(ds.Tables["shipment"]));
                }
                if ((ds.Tables["alert"] != null)) {
                    base.Tables.Add(new alertDataTable(ds.Tables["alert"]));
                }
                if ((ds.Tables["Relocation"] != null)) {
                    base.Tables.Add(new RelocationDataTable(ds.Tables["Relocation"]));
                }
                if ((ds.Tables["OrderSearch"] != null)) {
                    base.Tables.Add(new OrderSearchDataTable(ds.Tables["OrderSearch"]));
                }
                if ((ds.Tables["orders"] != null)) {
                    base.Tables.Add(new ordersDataTable(ds.Tables["orders"]));
                }
                if ((ds.Tables["ShipSearch"] != null)) {
                    base.Tables.Add(new ShipSearchDataTable(ds.Tables["ShipSearch"]));
                }
                if ((ds.Tables["OrderDetails"] != null)) {
                    base.Tables.Add(new OrderDetailsDataTable(ds.Tables["OrderDetails"]));
                }
                if ((ds.Tables["paid1"] != null)) {
                    base.Tables.Add(new paid1DataTable(ds.Tables["paid1"]));
                }
                if ((ds.Tables["unpaid1"] != null)) {
                    base.Tables.Add(new unpaid1DataTable(ds.Tables["unpaid1"]));
                }
                if ((ds.Tables["TmpRelocation"] != null)) {
                    base.Tables.Add(new TmpRelocationDataTable(ds.Tables["TmpRelocation"]));
                }
                if ((ds.Tables["Order_emp"] != null)) {
                    base.Tables.Add(new Order_empDataTable(ds.Tables["Order_emp"]));
                }
                if ((ds.Tables["Group_item"] != null)) {
                    base.Tables.Add(new Group_itemDataTable(ds.Tables["Group_item"]));
                }
                if ((ds.Tables["triggered_Order_Items_View"] != null)) {
                    base.Tables.Add(new triggered_Order_Items_ViewDataTable(ds.Tables["triggered_Order_Items_View"]));
                }
                if ((ds.Tables["triggered_order"] != null)) {
                    base.Tables.Add(new triggered_orderDataTable(ds.Tables["triggered_order"]));
                }
                if ((ds.Tables["triggered_order_items"] != null)) {
                    base.Tables.Add(new triggered_order_itemsDataTable(ds.Tables["triggered_order_items"]));
                }
                if ((ds.Tables["AvailableItems"] != null)) {
                    base.Tables.Add(new AvailableItemsDataTable(ds.Tables["AvailableItems"]));
                }
                if ((ds.Tables["Account_Guide"] != null)) {
                    base.Tables.Add(new Account_GuideDataTable(ds.Tables["Account_Guide"]));
                }
                if ((ds.Tables["Invoices"] != null)) {
                    base.Tables.Add(new InvoicesDataTable(ds.Tables["Invoices"]));
                }
                if ((ds.Tables["Account_Notes"] != null)) {
                    base.Tables.Add(new Account_NotesDataTable(ds.Tables["Account_Notes"]));
                }
                if ((ds.Tables["Annual_Accounts"] != null)) {
                    base.Tables.Add(new Annual_AccountsDataTable(ds.Tables["Annual_Accounts"]));
                }
                if ((ds.Tables["Cheque_Details"] != null)) {
                    base.Tables.Add(new Cheque_DetailsDataTable(ds.Tables["Cheque_Details"]));
                }
                if ((ds.Tables["Invoice_Items"] != null)) {
                    base.Tables.Add(new Invoice_ItemsDataTable(ds.Tables["Invoice_Items"]));
                }
                if ((ds.Tables["Notes"] != null)) {
                    base.Tables.Add(new NotesDataTable(ds.Tables["Notes"]));
                }
                if ((ds.Tables["Order_Invoice"] != null)) {
                    base.Tables.Add(new Order_InvoiceDataTable(ds.Tables["Order_Invoice"]));
                }
                if ((ds.Tables["employee"] != null)) {
                    base.Tables.Add(new employeeDataTable(ds.Tables["employee"]));
                }
                if ((ds.Tables["titles"] != null)) {
                    base.Tables.Add(new titlesDataTable(ds.Tables["titles"]));
                }
                if ((ds.Tables["Triggered_Orders_View"] != null)) {
                    base.Tables.Add(new Triggered_Orders_ViewDataTable(ds.Tables["Triggered_Orders_View"]));
                }
                if ((ds.Tables["supplier"] != null)) {
                    base.Tables.Add(new supplierDataTable(ds.Tables["supplier"]));
                }
                if ((ds.Tables["branch"] != null)) {
                    base.Tables.Add(new branchDataTable(ds.Tables["branch"]));
                }
                if ((ds.Tables["TmpPays"] != null)) {
                    base.Tables.Add(new TmpPaysDataTable(ds.Tables["TmpPays"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public branch_itemsDataTable branch_items {
            get {
                return this.tablebranch_items;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public clientDataTable client {
            get {
                return this.tableclient;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public itemDataTable item {
            get {
                return this.tableitem;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Item_imageDataTable Item_image {
            get {
                return this.tableItem_image;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Item_TypeDataTable Item_Type {
            get {
                return this.tableItem_Type;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public orderDataTable order {
            get {
                return this.tableorder;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public order_itemsDataTable order_items {
            get {
                return this.tableorder_items;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public paymentDataTable payment {
            get {
                return this.tablepayment;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public permissionDataTable permission {
            get {
                return this.tablepermission;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ship_itemsDataTable ship_items {
            get {
                return this.tableship_items;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public shipmentDataTable shipment {
            get {
                return this.tableshipment;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public alertDataTable alert {
            get {
                return this.tablealert;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RelocationDataTable Relocation {
            get {
                return this.tableRelocation;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrderSearchDataTable OrderSearch {
            get {
                return this.tableOrderSearch;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ordersDataTable orders {
            get {
                return this.tableorders;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ShipSearchDataTable ShipSearch {
            get {
                return this.tableShipSearch;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrderDetailsDataTable OrderDetails {
            get {
                return this.tableOrderDetails;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public paid1DataTable paid1 {
            get {
                return this.tablepaid1;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public unpaid1DataTable unpaid1 {
            get {
                return this.tableunpaid1;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TmpRelocationDataTable TmpRelocation {
            get {
                return this.tableTmpRelocation;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Order_empDataTable Order_emp {
            get {
                return this.tableOrder_emp;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Group_itemDataTable Group_item {
            get {
                return this.tableGroup_item;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public triggered_Order_Items_ViewDataTable triggered_Order_Items_View {
            get {
                return this.tabletriggered_Order_Items_View;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public triggered_orderDataTable triggered_order {
            get {
                return this.tabletriggered_order;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public triggered_order_itemsDataTable triggered_order_items {
            get {
                return this.tabletriggered_order_items;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AvailableItemsDataTable AvailableItems {
            get {
                return this.tableAvailableItems;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Account_GuideDataTable Account_Guide {
            get {
                return this.tableAccount_Guide;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public InvoicesDataTable Invoices {
            get {
                return this.tableInvoices;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Account_NotesDataTable Account_Notes {
            get {
                return this.tableAccount_Notes;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Annual_AccountsDataTable Annual_Accounts {
            get {
                return this.tableAnnual_Accounts;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Cheque_DetailsDataTable Cheque_Details {
            get {
                return this.tableCheque_Details;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Invoice_ItemsDataTable Invoice_Items {
            get {
                return this.tableInvoice_Items;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public NotesDataTable Notes {
            get {
                return this.tableNotes;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Order_InvoiceDataTable Order_Invoice {
            get {
                return this.tableOrder_Invoice;
            }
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
        public titlesDataTable titles {
            get {
                return this.tabletitles;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Triggered_Orders_ViewDataTable Triggered_Orders_View {
            get {
                return this.tableTriggered_Orders_View;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public supplierDataTable supplier {
            get {
                return this.tablesupplier;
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
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TmpPaysDataTable TmpPays {
            get {
                return this.tableTmpPays;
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void Triggered_Orders_ViewRowChangeEventHandler(object sender, Triggered_Orders_ViewRowChangeEvent e);
    }
}

#pragma warning restore 1591
