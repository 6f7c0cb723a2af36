/*
 * Gives the strongly typed data set its cloning, XML and designer serialization behavior, and
 * keeps its typed table and relation fields pointing at the live collection entries. Every path
 * that replaces or fills the collections ends in InitVars. Clone and both branches of
 * ReadXmlSerializable do this, so the fields match whatever Tables and Relations now hold.
 * ReadXmlSerializable has two routes. It either rebuilds the schema from the incoming XML,
 * wrapping each known table in its typed class and merging the data, or it reads straight into the
 * existing collections. GetSchemaSerializable goes the other way, turning the current schema into
 * an XmlSchema object.
 */
namespace Octopus {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TiffDB : global::System.Data.DataSet {
        
        /// <summary>
        /// Returns an empty copy with the same schema, because DataSet.Clone copies structure but
        /// not rows. The copy is of the same runtime type, so the cast below holds.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            // base.Clone builds the new instance from this object's runtime type, which is why the
            // result can be cast to TiffDB without failing.
            global::Octopus.TiffDB cln = ((global::Octopus.TiffDB)(base.Clone()));
            // Rebinds the clone's typed fields to the tables and relations inside the clone's own
            // collections. Without this, a typed field could be unset or point at the wrong table.
            cln.InitVars();
            // Copied explicitly so the clone writes and reads its schema the same way this
            // instance does when serialized.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false tells serializers that follow the ShouldSerialize pattern not to persist
        /// the Tables collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Same pattern as ShouldSerializeTables, applied to the Relations collection, so relations
        /// are not written out member by member either.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            // IncludeSchema means the stream carries its own schema. The collections are rebuilt
            // from it instead of trusting the tables already present.
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Clears all tables, relations and data, so the Tables.Add calls below cannot
                // collide with tables of the same name left from before.
                this.Reset();
                // A plain DataSet reads the raw XML first, so each table can then be wrapped in
                // its typed class before the data reaches this instance.
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                // Each known table name is checked separately, and a name missing from the XML is
                // skipped. If the stream only holds "client" and "order", only those two typed
                // tables are added here; every other one stays absent and its field becomes null
                // in InitVars.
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
                // Lookups are by exact table name, so "order" and "orders" are different entries
                // and each gets its own typed table class.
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
                // Data-set-level settings are copied before the merge, so the merge runs under the
                // incoming locale, case sensitivity and constraint setting.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                // With EnforceConstraints copied from the stream, the merge below checks keys and
                // constraints only if the incoming data set did.
                this.EnforceConstraints = ds.EnforceConstraints;
                // Brings the rows into the typed tables added above. preserveChanges false lets
                // incoming values win over existing ones. MissingSchemaAction.Add adds any
                // columns, relations or constraints the typed tables lack, and this is how
                // relations reach this instance after Reset.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Runs last, after tables and relations exist, so every typed field is looked up
                // in the final collections.
                this.InitVars();
            }
            else {
                // Without an embedded schema the XML is read into the collections already on this
                // instance. No typed tables are created on this path.
                this.ReadXml(reader);
                // Rebinds the fields even here, because ReadXml may have changed what the
                // collections hold.
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            // An in-memory buffer holds the schema text between the write and the read.
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // A null encoding makes XmlTextWriter use its default, UTF-8.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Rewinds the stream to the start. Without this, the reader would begin at the end of
            // the written schema and find no content.
            stream.Position = 0;
            // The null validation handler means schema errors found while parsing are raised as
            // exceptions instead of being reported through a callback.
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand for the full rebind: the data set's fields plus each table's own field setup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // DataTableCollection's string indexer returns null for a name it does not hold, so
            // this line yields null rather than throwing when "branch_items" is absent.
            this.tablebranch_items = ((branch_itemsDataTable)(base.Tables["branch_items"]));
            // When initTable is false, only the data-set-level fields are refreshed, and the
            // table's internal fields keep their current values.
            if ((initTable == true)) {
                // The null check is required. After a ReadXmlSerializable that found no such
                // table, the field is null, and calling InitVars on it would throw.
                if ((this.tablebranch_items != null)) {
                    this.tablebranch_items.InitVars();
                }
            }
            this.tableclient = ((clientDataTable)(base.Tables["client"]));
            if ((initTable == true)) {
                if ((this.tableclient != null)) {
                    this.tableclient.InitVars();
                }
            }
            // The same pattern repeats for every table: look up by exact name, cast to the typed
            // class, and refresh the table's own fields only if the table exists and initTable is
            // true.
            this.tableitem = ((itemDataTable)(base.Tables["item"]));
            if ((initTable == true)) {
                if ((this.tableitem != null)) {
                    this.tableitem.InitVars();
                }
            }
            this.tableItem_image = ((Item_imageDataTable)(base.Tables["Item_image"]));
            if ((initTable == true)) {
                if ((this.tableItem_image != null)) {
                    this.tableItem_image.InitVars();
                }
            }
            this.tableItem_Type = ((Item_TypeDataTable)(base.Tables["Item_Type"]));
            if ((initTable == true)) {
                if ((this.tableItem_Type != null)) {
                    this.tableItem_Type.InitVars();
                }
            }
            this.tableorder = ((orderDataTable)(base.Tables["order"]));
            if ((initTable == true)) {
                if ((this.tableorder != null)) {
                    this.tableorder.InitVars();
                }
            }
            this.tableorder_items = ((order_itemsDataTable)(base.Tables["order_items"]));
            if ((initTable == true)) {
                if ((this.tableorder_items != null)) {
                    this.tableorder_items.InitVars();
                }
            }
            this.tablepayment = ((paymentDataTable)(base.Tables["payment"]));
            if ((initTable == true)) {
                if ((this.tablepayment != null)) {
                    this.tablepayment.InitVars();
                }
            }
            this.tablepermission = ((permissionDataTable)(base.Tables["permission"]));
            if ((initTable == true)) {
                if ((this.tablepermission != null)) {
                    this.tablepermission.InitVars();
                }
            }
            this.tableship_items = ((ship_itemsDataTable)(base.Tables["ship_items"]));
            if ((initTable == true)) {
                if ((this.tableship_items != null)) {
                    this.tableship_items.InitVars();
                }
            }
            this.tableshipment = ((shipmentDataTable)(base.Tables["shipment"]));
            if ((initTable == true)) {
                if ((this.tableshipment != null)) {
                    this.tableshipment.InitVars();
                }
            }
            this.tablealert = ((alertDataTable)(base.Tables["alert"]));
            if ((initTable == true)) {
                if ((this.tablealert != null)) {
                    this.tablealert.InitVars();
                }
            }
            this.tableRelocation = ((RelocationDataTable)(base.Tables["Relocation"]));
            if ((initTable == true)) {
                if ((this.tableRelocation != null)) {
                    this.tableRelocation.InitVars();
                }
            }
            this.tableOrderSearch = ((OrderSearchDataTable)(base.Tables["OrderSearch"]));
            if ((initTable == true)) {
                if ((this.tableOrderSearch != null)) {
                    this.tableOrderSearch.InitVars();
                }
            }
            // "orders" is a separate entry from "order" looked up above, so the two fields are
            // bound independently and either may be null on its own.
            this.tableorders = ((ordersDataTable)(base.Tables["orders"]));
            if ((initTable == true)) {
                if ((this.tableorders != null)) {
                    this.tableorders.InitVars();
                }
            }
            this.tableShipSearch = ((ShipSearchDataTable)(base.Tables["ShipSearch"]));
            if ((initTable == true)) {
                if ((this.tableShipSearch != null)) {
                    this.tableShipSearch.InitVars();
                }
            }
            this.tableOrderDetails = ((OrderDetailsDataTable)(base.Tables["OrderDetails"]));
            if ((initTable == true)) {
                if ((this.tableOrderDetails != null)) {
                    this.tableOrderDetails.InitVars();
                }
            }
            this.tablepaid1 = ((paid1DataTable)(base.Tables["paid1"]));
            if ((initTable == true)) {
                if ((this.tablepaid1 != null)) {
                    this.tablepaid1.InitVars();
                }
            }
            this.tableunpaid1 = ((unpaid1DataTable)(base.Tables["unpaid1"]));
            if ((initTable == true)) {
                if ((this.tableunpaid1 != null)) {
                    this.tableunpaid1.InitVars();
                }
            }
            this.tableTmpRelocation = ((TmpRelocationDataTable)(base.Tables["TmpRelocation"]));
            if ((initTable == true)) {
                if ((this.tableTmpRelocation != null)) {
                    this.tableTmpRelocation.InitVars();
                }
            }
            this.tableOrder_emp = ((Order_empDataTable)(base.Tables["Order_emp"]));
            if ((initTable == true)) {
                if ((this.tableOrder_emp != null)) {
                    this.tableOrder_emp.InitVars();
                }
            }
            this.tableGroup_item = ((Group_itemDataTable)(base.Tables["Group_item"]));
            if ((initTable == true)) {
                if ((this.tableGroup_item != null)) {
                    this.tableGroup_item.InitVars();
                }
            }
            this.tabletriggered_Order_Items_View = ((triggered_Order_Items_ViewDataTable)(base.Tables["triggered_Order_Items_View"]));
            if ((initTable == true)) {
                if ((this.tabletriggered_Order_Items_View != null)) {
                    this.tabletriggered_Order_Items_View.InitVars();
                }
            }
            // "triggered_order" and "Triggered_Orders_View" are separate names. Each field follows
            // its own entry and is null when that table is absent.
            this.tabletriggered_order = ((triggered_orderDataTable)(base.Tables["triggered_order"]));
            if ((initTable == true)) {
                if ((this.tabletriggered_order != null)) {
                    this.tabletriggered_order.InitVars();
                }
            }
            this.tabletriggered_order_items = ((triggered_order_itemsDataTable)(base.Tables["triggered_order_items"]));
            if ((initTable == true)) {
                if ((this.tabletriggered_order_items != null)) {
                    this.tabletriggered_order_items.InitVars();
                }
            }
            this.tableAvailableItems = ((AvailableItemsDataTable)(base.Tables["AvailableItems"]));
            if ((initTable == true)) {
                if ((this.tableAvailableItems != null)) {
                    this.tableAvailableItems.InitVars();
                }
            }
            this.tableAccount_Guide = ((Account_GuideDataTable)(base.Tables["Account_Guide"]));
            if ((initTable == true)) {
                if ((this.tableAccount_Guide != null)) {
                    this.tableAccount_Guide.InitVars();
                }
            }
            this.tableInvoices = ((InvoicesDataTable)(base.Tables["Invoices"]));
            if ((initTable == true)) {
                if ((this.tableInvoices != null)) {
                    this.tableInvoices.InitVars();
                }
            }
            this.tableAccount_Notes = ((Account_NotesDataTable)(base.Tables["Account_Notes"]));
            if ((initTable == true)) {
                if ((this.tableAccount_Notes != null)) {
                    this.tableAccount_Notes.InitVars();
                }
            }
            this.tableAnnual_Accounts = ((Annual_AccountsDataTable)(base.Tables["Annual_Accounts"]));
            if ((initTable == true)) {
                if ((this.tableAnnual_Accounts != null)) {
                    this.tableAnnual_Accounts.InitVars();
                }
            }
            this.tableCheque_Details = ((Cheque_DetailsDataTable)(base.Tables["Cheque_Details"]));
            if ((initTable == true)) {
                if ((this.tableCheque_Details != null)) {
                    this.tableCheque_Details.InitVars();
                }
            }
            this.tableInvoice_Items = ((Invoice_ItemsDataTable)(base.Tables["Invoice_Items"]));
            if ((initTable == true)) {
                if ((this.tableInvoice_Items != null)) {
                    this.tableInvoice_Items.InitVars();
                }
            }
            this.tableNotes = ((NotesDataTable)(base.Tables["Notes"]));
            if ((initTable == true)) {
                if ((this.tableNotes != null)) {
                    this.tableNotes.InitVars();
                }
            }
            this.tableOrder_Invoice = ((Order_InvoiceDataTable)(base.Tables["Order_Invoice"]));
            if ((initTable == true)) {
                if ((this.tableOrder_Invoice != null)) {
                    this.tableOrder_Invoice.InitVars();
                }
            }
            this.tableemployee = ((employeeDataTable)(base.Tables["employee"]));
            if ((initTable == true)) {
                if ((this.tableemployee != null)) {
                    this.tableemployee.InitVars();
                }
            }
            this.tabletitles = ((titlesDataTable)(base.Tables["titles"]));
            if ((initTable == true)) {
                if ((this.tabletitles != null)) {
                    this.tabletitles.InitVars();
                }
            }
            this.tableTriggered_Orders_View = ((Triggered_Orders_ViewDataTable)(base.Tables["Triggered_Orders_View"]));
            if ((initTable == true)) {
                if ((this.tableTriggered_Orders_View != null)) {
                    this.tableTriggered_Orders_View.InitVars();
                }
            }
            this.tablesupplier = ((supplierDataTable)(base.Tables["supplier"]));
            if ((initTable == true)) {
                if ((this.tablesupplier != null)) {
                    this.tablesupplier.InitVars();
                }
            }
            this.tablebranch = ((branchDataTable)(base.Tables["branch"]));
            if ((initTable == true)) {
                if ((this.tablebranch != null)) {
                    this.tablebranch.InitVars();
                }
            }
            // This is the last table field. All table fields are set before any relation field,
            // although the relation lookups below only read the Relations collection.
            this.tableTmpPays = ((TmpPaysDataTable)(base.Tables["TmpPays"]));
            if ((initTable == true)) {
                if ((this.tableTmpPays != null)) {
                    this.tableTmpPays.InitVars();
                }
            }
            // Relation fields are bound by name from the Relations collection. A relation missing
            // from the collection leaves its field null without an error, because the string
            // indexer returns null for an unknown name.
            this.relationitem_TmpRelocation = this.Relations["item_TmpRelocation"];
            this.relationorder_Order_emp = this.Relations["order_Order_emp"];
            this.relationFK_item_Item_image = this.Relations["FK_item_Item_image"];
            this.relationFK_item_Item_Type = this.Relations["FK_item_Item_Type"];
            this.relationFK_order_client = this.Relations["FK_order_client"];
            this.relationFK_order_items_item = this.Relations["FK_order_items_item"];
            this.relationFK_order_items_order = this.Relations["FK_order_items_order"];
            this.relationFK_payment_order = this.Relations["FK_payment_order"];
            this.relationFK_ship_items_item = this.Relations["FK_ship_items_item"];
            this.relationFK_ship_items_shipment = this.Relations["FK_ship_items_shipment"];
            this.relationFK_branch_items_item = this.Relations["FK_branch_items_item"];
            this.relationFK_Group_item_item = this.Relations["FK_Group_item_item"];
            // The "1" suffix marks a distinct relation name. This field holds whatever relation
            // has exactly that name and stays separate from the field bound on the line before.
            this.relationFK_Group_item_item1 = this.Relations["FK_Group_item_item1"];
            this.relationFK_triggered_order_client = this.Relations["FK_triggered_order_client"];
            this.relationFK_triggered_order_items_item = this.Relations["FK_triggered_order_items_item"];
            this.relationFK_triggered_order_items_triggered_order = this.Relations["FK_triggered_order_items_triggered_order"];
            this.relationFK_Invoices_client = this.Relations["FK_Invoices_client"];
            this.relationFK_Account_Notes_Account_Guide = this.Relations["FK_Account_Notes_Account_Guide"];
            this.relationFK_Annual_Accounts_Account_Guide = this.Relations["FK_Annual_Accounts_Account_Guide"];
            this.relationFK_Invoice_Items_Invoices = this.Relations["FK_Invoice_Items_Invoices"];
            this.relationFK_Invoice_Items_item = this.Relations["FK_Invoice_Items_item"];
            this.relationFK_Account_Notes_Notes = this.Relations["FK_Account_Notes_Notes"];
            this.relationFK_Cheque_Details_Notes = this.Relations["FK_Cheque_Details_Notes"];
            // The relation names are matched as they are written in the collection, including
            // names whose wording differs from the table names, such as OrderInvoice here compared
            // with the Order_Invoice table.
            this.relationFK_OrderInvoice_Invoices = this.Relations["FK_OrderInvoice_Invoices"];
            this.relationFK_OrderInvoice_order = this.Relations["FK_OrderInvoice_order"];
            this.relationFK_permission_employee = this.Relations["FK_permission_employee"];
            this.relationFK_alert_employee = this.Relations["FK_alert_employee"];
            this.relationFK_Order_emp_employee = this.Relations["FK_Order_emp_employee"];
            this.relationFK_employee_titles = this.Relations["FK_employee_titles"];
            this.relationFK_item_supplier = this.Relations["FK_item_supplier"];
            this.relationFK_shipment_supplier = this.Relations["FK_shipment_supplier"];
            this.relationFK_branch_items_branch = this.Relations["FK_branch_items_branch"];
            this.relationFK_order_branch = this.Relations["FK_order_branch"];
            this.relationFK_shipment_branch = this.Relations["FK_shipment_branch"];
            this.relationFK_alert_branch = this.Relations["FK_alert_branch"];
            this.relationFK_Relocation_branch = this.Relations["FK_Relocation_branch"];
            // Another suffixed relation name, kept in its own field apart from
            // FK_Relocation_branch. Both are looked up independently and either may be null.
            this.relationFK_Relocation_branch1 = this.Relations["FK_Relocation_branch1"];
            this.relationFK_triggered_order_branch = this.Relations["FK_triggered_order_branch"];
            this.relationFK_Invoices_branch = this.Relations["FK_Invoices_branch"];
            this.relationFK_Notes_branch = this.Relations["FK_Notes_branch"];
            this.relationFK_employee_branch = this.Relations["FK_employee_branch"];
            // The final lookup. Once this returns, every table and relation field reflects the
            // current collections, which is the state Clone and ReadXmlSerializable rely on when
            // they call InitVars last.
            this.relationFK_branch_employee = this.Relations["FK_branch_employee"];
        }
        
    }
}
