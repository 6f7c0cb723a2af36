namespace Octopus {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("TiffDB")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class TiffDB : global::System.Data.DataSet {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        private void InitClass() {
            this.DataSetName = "TiffDB";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/TiffDB.xsd";
            this.EnforceConstraints = false;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tablebranch_items = new branch_itemsDataTable();
            base.Tables.Add(this.tablebranch_items);
            this.tableclient = new clientDataTable();
            base.Tables.Add(this.tableclient);
            this.tableitem = new itemDataTable();
            base.Tables.Add(this.tableitem);
            this.tableItem_image = new Item_imageDataTable();
            base.Tables.Add(this.tableItem_image);
            this.tableItem_Type = new Item_TypeDataTable();
            base.Tables.Add(this.tableItem_Type);
            this.tableorder = new orderDataTable();
            base.Tables.Add(this.tableorder);
            this.tableorder_items = new order_itemsDataTable();
            base.Tables.Add(this.tableorder_items);
            this.tablepayment = new paymentDataTable();
            base.Tables.Add(this.tablepayment);
            this.tablepermission = new permissionDataTable();
            base.Tables.Add(this.tablepermission);
            this.tableship_items = new ship_itemsDataTable();
            base.Tables.Add(this.tableship_items);
            this.tableshipment = new shipmentDataTable();
            base.Tables.Add(this.tableshipment);
            this.tablealert = new alertDataTable();
            base.Tables.Add(this.tablealert);
            this.tableRelocation = new RelocationDataTable();
            base.Tables.Add(this.tableRelocation);
            this.tableOrderSearch = new OrderSearchDataTable();
            base.Tables.Add(this.tableOrderSearch);
            this.tableorders = new ordersDataTable();
            base.Tables.Add(this.tableorders);
            this.tableShipSearch = new ShipSearchDataTable();
            base.Tables.Add(this.tableShipSearch);
            this.tableOrderDetails = new OrderDetailsDataTable();
            base.Tables.Add(this.tableOrderDetails);
            this.tablepaid1 = new paid1DataTable();
            base.Tables.Add(this.tablepaid1);
            this.tableunpaid1 = new unpaid1DataTable();
            base.Tables.Add(this.tableunpaid1);
            this.tableTmpRelocation = new TmpRelocationDataTable();
            base.Tables.Add(this.tableTmpRelocation);
            this.tableOrder_emp = new Order_empDataTable();
            base.Tables.Add(this.tableOrder_emp);
            this.tableGroup_item = new Group_itemDataTable();
            base.Tables.Add(this.tableGroup_item);
            this.tabletriggered_Order_Items_View = new triggered_Order_Items_ViewDataTable();
            base.Tables.Add(this.tabletriggered_Order_Items_View);
            this.tabletriggered_order = new triggered_orderDataTable();
            base.Tables.Add(this.tabletriggered_order);
            this.tabletriggered_order_items = new triggered_order_itemsDataTable();
            base.Tables.Add(this.tabletriggered_order_items);
            this.tableAvailableItems = new AvailableItemsDataTable();
            base.Tables.Add(this.tableAvailableItems);
            this.tableAccount_Guide = new Account_GuideDataTable();
            base.Tables.Add(this.tableAccount_Guide);
            this.tableInvoices = new InvoicesDataTable();
            base.Tables.Add(this.tableInvoices);
            this.tableAccount_Notes = new Account_NotesDataTable();
            base.Tables.Add(this.tableAccount_Notes);
            this.tableAnnual_Accounts = new Annual_AccountsDataTable();
            base.Tables.Add(this.tableAnnual_Accounts);
            this.tableCheque_Details = new Cheque_DetailsDataTable();
            base.Tables.Add(this.tableCheque_Details);
            this.tableInvoice_Items = new Invoice_ItemsDataTable();
            base.Tables.Add(this.tableInvoice_Items);
            this.tableNotes = new NotesDataTable();
            base.Tables.Add(this.tableNotes);
            this.tableOrder_Invoice = new Order_InvoiceDataTable();
            base.Tables.Add(this.tableOrder_Invoice);
            this.tableemployee = new employeeDataTable();
            base.Tables.Add(this.tableemployee);
            this.tabletitles = new titlesDataTable();
            base.Tables.Add(this.tabletitles);
            this.tableTriggered_Orders_View = new Triggered_Orders_ViewDataTable();
            base.Tables.Add(this.tableTriggered_Orders_View);
            this.tablesupplier = new supplierDataTable();
            base.Tables.Add(this.tablesupplier);
            this.tablebranch = new branchDataTable();
            base.Tables.Add(this.tablebranch);
            this.tableTmpPays = new TmpPaysDataTable();
            base.Tables.Add(this.tableTmpPays);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("item_TmpRelocation", new global::System.Data.DataColumn[] {
                        this.tableitem.item_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableTmpRelocation.itemidColumn});
            this.tableTmpRelocation.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("order_Order_emp", new global::System.Data.DataColumn[] {
                        this.tableorder.order_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrder_emp.Order_idColumn});
            this.tableOrder_emp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationitem_TmpRelocation = new global::System.Data.DataRelation("item_TmpRelocation", new global::System.Data.DataColumn[] {
                        this.tableitem.item_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableTmpRelocation.itemidColumn}, false);
            this.Relations.Add(this.relationitem_TmpRelocation);
            this.relationorder_Order_emp = new global::System.Data.DataRelation("order_Order_emp", new global::System.Data.DataColumn[] {
                        this.tableorder.order_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrder_emp.Order_idColumn}, false);
            this.Relations.Add(this.relationorder_Order_emp);
            this.relationFK_item_Item_image = new global::System.Data.DataRelation("FK_item_Item_image", new global::System.Data.DataColumn[] {
                        this.tableItem_image.image_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableitem.item_imageColumn}, false);
            this.Relations.Add(this.relationFK_item_Item_image);
            this.relationFK_item_Item_Type = new global::System.Data.DataRelation("FK_item_Item_Type", new global::System.Data.DataColumn[] {
                        this.tableItem_Type.type_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableitem.item_typeColumn}, false);
            this.Relations.Add(this.relationFK_item_Item_Type);
            this.relationFK_order_client = new global::System.Data.DataRelation("FK_order_client", new global::System.Data.DataColumn[] {
                        this.tableclient.client_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableorder.order_clientColumn}, false);
            this.Relations.Add(this.relationFK_order_client);
            this.relationFK_order_items_item = new global::System.Data.DataRelation("FK_order_items_item", new global::System.Data.DataColumn[] {
                        this.tableitem.item_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableorder_items.ori_item_idColumn}, false);
            this.Relations.Add(this.relationFK_order_items_item);
            this.relationFK_order_items_order = new global::System.Data.DataRelation("FK_order_items_order", new global::System.Data.DataColumn[] {
                        this.tableorder.order_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableorder_items.ori_order_idColumn}, false);
            this.Relations.Add(this.relationFK_order_items_order);
            this.relationFK_payment_order = new global::System.Data.DataRelation("FK_payment_order", new global::System.Data.DataColumn[] {
                        this.tableorder.order_idColumn}, new global::System.Data.DataColumn[] {
                        this.tablepayment.pay_order_idColumn}, false);
            this.Relations.Add(this.relationFK_payment_order);
            this.relationFK_ship_items_item = new global::System.Data.DataRelation("FK_ship_items_item", new global::System.Data.DataColumn[] {
                        this.tableitem.item_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableship_items.shi_item_idColumn}, false);
            this.Relations.Add(this.relationFK_ship_items_item);
            this.relationFK_ship_items_shipment = new global::System.Data.DataRelation("FK_ship_items_shipment", new global::System.Data.DataColumn[] {
                        this.tableshipment.ship_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableship_items.shi_ship_idColumn}, false);
            this.Relations.Add(this.relationFK_ship_items_shipment);
            this.relationFK_branch_items_item = new global::System.Data.DataRelation("FK_branch_items_item", new global::System.Data.DataColumn[] {
                        this.tableitem.item_idColumn}, new global::System.Data.DataColumn[] {
                        this.tablebranch_items.bri_item_idColumn}, false);
            this.Relations.Add(this.relationFK_branch_items_item);
            this.relationFK_Group_item_item = new global::System.Data.DataRelation("FK_Group_item_item", new global::System.Data.DataColumn[] {
                        this.tableitem.item_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroup_item.Gr_IdColumn}, false);
            this.Relations.Add(this.relationFK_Group_item_item);
            this.relationFK_Group_item_item1 = new global::System.Data.DataRelation("FK_Group_item_item1", new global::System.Data.DataColumn[] {
                        this.tableitem.item_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroup_item.Gri_IdColumn}, false);
            this.Relations.Add(this.relationFK_Group_item_item1);
            this.relationFK_triggered_order_client = new global::System.Data.DataRelation("FK_triggered_order_client", new global::System.Data.DataColumn[] {
                        this.tableclient.client_idColumn}, new global::System.Data.DataColumn[] {
                        this.tabletriggered_order.order_clientColumn}, false);
            this.Relations.Add(this.relationFK_triggered_order_client);
            this.relationFK_triggered_order_items_item = new global::System.Data.DataRelation("FK_triggered_order_items_item", new global::System.Data.DataColumn[] {
                        this.tableitem.item_idColumn}, new global::System.Data.DataColumn[] {
                        this.tabletriggered_order_items.ori_item_idColumn}, false);
            this.Relations.Add(this.relationFK_triggered_order_items_item);
            this.relationFK_triggered_order_items_triggered_order = new global::System.Data.DataRelation("FK_triggered_order_items_triggered_order", new global::System.Data.DataColumn[] {
                        this.tabletriggered_order.order_branchColumn,
                        this.tabletriggered_order.order_sequentialColumn}, new global::System.Data.DataColumn[] {
                        this.tabletriggered_order_items.ori_Branch_IdColumn,
                        this.tabletriggered_order_items.ori_SequentialColumn}, false);
            this.Relations.Add(this.relationFK_triggered_order_items_triggered_order);
            this.relationFK_Invoices_client = new global::System.Data.DataRelation("FK_Invoices_client", new global::System.Data.DataColumn[] {
                        this.tableclient.client_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableInvoices.In_CustomerColumn}, false);
            this.Relations.Add(this.relationFK_Invoices_client);
            this.relationFK_Account_Notes_Account_Guide = new global::System.Data.DataRelation("FK_Account_Notes_Account_Guide", new global::System.Data.DataColumn[] {
                        this.tableAccount_Guide.Account_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAccount_Notes.An_Account_IDColumn}, false);
            this.Relations.Add(this.relationFK_Account_Notes_Account_Guide);
            this.relationFK_Annual_Accounts_Account_Guide = new global::System.Data.DataRelation("FK_Annual_Accounts_Account_Guide", new global::System.Data.DataColumn[] {
                        this.tableAccount_Guide.Account_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAnnual_Accounts.Annual_AccountIDColumn}, false);
            this.Relations.Add(this.relationFK_Annual_Accounts_Account_Guide);
            this.relationFK_Invoice_Items_Invoices = new global::System.Data.DataRelation("FK_Invoice_Items_Invoices", new global::System.Data.DataColumn[] {
                        this.tableInvoices.In_Invoice_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableInvoice_Items.Ii_Invoice_IDColumn}, false);
            this.Relations.Add(this.relationFK_Invoice_Items_Invoices);
            this.relationFK_Invoice_Items_item = new global::System.Data.DataRelation("FK_Invoice_Items_item", new global::System.Data.DataColumn[] {
                        this.tableitem.item_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableInvoice_Items.Ii_Item_IDColumn}, false);
            this.Relations.Add(this.relationFK_Invoice_Items_item);
            this.relationFK_Account_Notes_Notes = new global::System.Data.DataRelation("FK_Account_Notes_Notes", new global::System.Data.DataColumn[] {
                        this.tableNotes.Note_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAccount_Notes.An_Note_IDColumn}, false);
            this.Relations.Add(this.relationFK_Account_Notes_Notes);
            this.relationFK_Cheque_Details_Notes = new global::System.Data.DataRelation("FK_Cheque_Details_Notes", new global::System.Data.DataColumn[] {
                        this.tableNotes.Note_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCheque_Details.Cheque_Note_IDColumn}, false);
            this.Relations.Add(this.relationFK_Cheque_Details_Notes);
            this.relationFK_OrderInvoice_Invoices = new global::System.Data.DataRelation("FK_OrderInvoice_Invoices", new global::System.Data.DataColumn[] {
                        this.tableInvoices.In_Invoice_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrder_Invoice.OrderIn_Invoice_IDColumn}, false);
            this.Relations.Add(this.relationFK_OrderInvoice_Invoices);
            this.relationFK_OrderInvoice_order = new global::System.Data.DataRelation("FK_OrderInvoice_order", new global::System.Data.DataColumn[] {
                        this.tableorder.order_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrder_Invoice.OrderIn_order_idColumn}, false);
            this.Relations.Add(this.relationFK_OrderInvoice_order);
            this.relationFK_permission_employee = new global::System.Data.DataRelation("FK_permission_employee", new global::System.Data.DataColumn[] {
                        this.tableemployee.emp_idColumn}, new global::System.Data.DataColumn[] {
                        this.tablepermission.perm_emp_idColumn}, false);
            this.Relations.Add(this.relationFK_permission_employee);
            this.relationFK_alert_employee = new global::System.Data.DataRelation("FK_alert_employee", new global::System.Data.DataColumn[] {
                        this.tableemployee.emp_idColumn}, new global::System.Data.DataColumn[] {
                        this.tablealert.alert_empColumn}, false);
            this.Relations.Add(this.relationFK_alert_employee);
            this.relationFK_Order_emp_employee = new global::System.Data.DataRelation("FK_Order_emp_employee", new global::System.Data.DataColumn[] {
                        this.tableemployee.emp_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrder_emp.Emp_idColumn}, false);
            this.Relations.Add(this.relationFK_Order_emp_employee);
            this.relationFK_employee_titles = new global::System.Data.DataRelation("FK_employee_titles", new global::System.Data.DataColumn[] {
                        this.tabletitles.title_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableemployee.emp_titleColumn}, false);
            this.Relations.Add(this.relationFK_employee_titles);
            this.relationFK_item_supplier = new global::System.Data.DataRelation("FK_item_supplier", new global::System.Data.DataColumn[] {
                        this.tablesupplier.supp_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableitem.item_supplierColumn}, false);
            this.Relations.Add(this.relationFK_item_supplier);
            this.relationFK_shipment_supplier = new global::System.Data.DataRelation("FK_shipment_supplier", new global::System.Data.DataColumn[] {
                        this.tablesupplier.supp_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableshipment.ship_supplierColumn}, false);
            this.Relations.Add(this.relationFK_shipment_supplier);
            this.relationFK_branch_items_branch = new global::System.Data.DataRelation("FK_branch_items_branch", new global::System.Data.DataColumn[] {
                        this.tablebranch.br_idColumn}, new global::System.Data.DataColumn[] {
                        this.tablebranch_items.bri_br_idColumn}, false);
            this.Relations.Add(this.relationFK_branch_items_branch);
            this.relationFK_order_branch = new global::System.Data.DataRelation("FK_order_branch", new global::System.Data.DataColumn[] {
                        this.tablebranch.br_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableorder.order_branchColumn}, false);
            this.Relations.Add(this.relationFK_order_branch);
            this.relationFK_shipment_branch = new global::System.Data.DataRelation("FK_shipment_branch", new global::System.Data.DataColumn[] {
                        this.tablebranch.br_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableshipment.ship_destinationColumn}, false);
            this.Relations.Add(this.relationFK_shipment_branch);
            this.relationFK_alert_branch = new global::System.Data.DataRelation("FK_alert_branch", new global::System.Data.DataColumn[] {
                        this.tablebranch.br_idColumn}, new global::System.Data.DataColumn[] {
                        this.tablealert.alert_branchColumn}, false);
            this.Relations.Add(this.relationFK_alert_branch);
            this.relationFK_Relocation_branch = new global::System.Data.DataRelation("FK_Relocation_branch", new global::System.Data.DataColumn[] {
                        this.tablebranch.br_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRelocation.rel_fromColumn}, false);
            this.Relations.Add(this.relationFK_Relocation_branch);
            this.relationFK_Relocation_branch1 = new global::System.Data.DataRelation("FK_Relocation_branch1", new global::System.Data.DataColumn[] {
                        this.tablebranch.br_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRelocation.rel_toColumn}, false);
            this.Relations.Add(this.relationFK_Relocation_branch1);
            this.relationFK_triggered_order_branch = new global::System.Data.DataRelation("FK_triggered_order_branch", new global::System.Data.DataColumn[] {
                        this.tablebranch.br_idColumn}, new global::System.Data.DataColumn[] {
                        this.tabletriggered_order.order_branchColumn}, false);
            this.Relations.Add(this.relationFK_triggered_order_branch);
            this.relationFK_Invoices_branch = new global::System.Data.DataRelation("FK_Invoices_branch", new global::System.Data.DataColumn[] {
                        this.tablebranch.br_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableInvoices.In_Branch_NumberColumn}, false);
            this.Relations.Add(this.relationFK_Invoices_branch);
            this.relationFK_Notes_branch = new global::System.Data.DataRelation("FK_Notes_branch", new global::System.Data.DataColumn[] {
                        this.tablebranch.br_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableNotes.Note_Branch_NumberColumn}, false);
            this.Relations.Add(this.relationFK_Notes_branch);
            this.relationFK_employee_branch = new global::System.Data.DataRelation("FK_employee_branch", new global::System.Data.DataColumn[] {
                        this.tablebranch.br_idColumn}, new global::System.Data.DataColumn[] {
                        this.tableemployee.emp_worksinColumn}, false);
            this.Relations.Add(this.relationFK_employee_branch);
            this.relationFK_branch_employee = new global::System.Data.DataRelation("FK_branch_employee", new global::System.Data.DataColumn[] {
                        this.tableemployee.emp_idColumn}, new global::System.Data.DataColumn[] {
                        this.tablebranch.br_managerColumn}, false);
            this.Relations.Add(this.relationFK_branch_employee);
        }


        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializebranch_items() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeclient() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeitem() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeItem_image() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeItem_Type() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeorder() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeorder_items() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializepayment() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializepermission() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeship_items() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeshipment() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializealert() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeRelocation() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOrderSearch() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeorders() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeShipSearch() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOrderDetails() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializepaid1() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeunpaid1() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTmpRelocation() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOrder_emp() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeGroup_item() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializetriggered_Order_Items_View() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializetriggered_order() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializetriggered_order_items() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeAvailableItems() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeAccount_Guide() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeInvoices() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeAccount_Notes() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeAnnual_Accounts() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCheque_Details() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeInvoice_Items() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeNotes() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOrder_Invoice() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeemployee() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializetitles() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTriggered_Orders_View() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializesupplier() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializebranch() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTmpPays() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            TiffDB ds = new TiffDB();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class Triggered_Orders_ViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnorder_sequential;
            
            private global::System.Data.DataColumn columnbr_name;
            
            private global::System.Data.DataColumn columnorder_status;
            
            private global::System.Data.DataColumn columnorder_date;
            
            private global::System.Data.DataColumn columnorder_discount;
            
            private global::System.Data.DataColumn columnorder_price;
            
            private global::System.Data.DataColumn columnModified_Rows;
            
            private global::System.Data.DataColumn columnclient_name;
            
            private global::System.Data.DataColumn columnorder_id;
            
            private global::System.Data.DataColumn columnorder_branch;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public Triggered_Orders_ViewDataTable() {
                this.TableName = "Triggered_Orders_View";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            internal Triggered_Orders_ViewDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected Triggered_Orders_ViewDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn order_sequentialColumn {
                get {
                    return this.columnorder_sequential;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn br_nameColumn {
                get {
                    return this.columnbr_name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn order_statusColumn {
                get {
                    return this.columnorder_status;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn order_dateColumn {
                get {
                    return this.columnorder_date;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn order_discountColumn {
                get {
                    return this.columnorder_discount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn order_priceColumn {
                get {
                    return this.columnorder_price;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn Modified_RowsColumn {
                get {
                    return this.columnModified_Rows;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn client_nameColumn {
                get {
                    return this.columnclient_name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn order_idColumn {
                get {
                    return this.columnorder_id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn order_branchColumn {
                get {
                    return this.columnorder_branch;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public Triggered_Orders_ViewRow this[int index] {
                get {
                    return ((Triggered_Orders_ViewRow)(this.Rows[index]));
                }
            }   
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event Triggered_Orders_ViewRowChangeEventHandler Triggered_Orders_ViewRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event Triggered_Orders_ViewRowChangeEventHandler Triggered_Orders_ViewRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event Triggered_Orders_ViewRowChangeEventHandler Triggered_Orders_ViewRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event Triggered_Orders_ViewRowChangeEventHandler Triggered_Orders_ViewRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public void AddTriggered_Orders_ViewRow(Triggered_Orders_ViewRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public Triggered_Orders_ViewRow AddTriggered_Orders_ViewRow(long order_sequential, string br_name, short order_status, System.DateTime order_date, double order_discount, double order_price, string Modified_Rows, string client_name, long order_id, long order_branch) {
                Triggered_Orders_ViewRow rowTriggered_Orders_ViewRow = ((Triggered_Orders_ViewRow)(this.NewRow()));
                rowTriggered_Orders_ViewRow.ItemArray = new object[] {
                        order_sequential,
                        br_name,
                        order_status,
                        order_date,
                        order_discount,
                        order_price,
                        Modified_Rows,
                        client_name,
                        order_id,
                        order_branch};
                this.Rows.Add(rowTriggered_Orders_ViewRow);
                return rowTriggered_Orders_ViewRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public Triggered_Orders_ViewRow FindByorder_sequentialorder_branch(long order_sequential, long order_branch) {
                return ((Triggered_Orders_ViewRow)(this.Rows.Find(new object[] {
                            order_sequential,
                            order_branch})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
        }
    }
}
