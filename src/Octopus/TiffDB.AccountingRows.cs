#pragma warning disable 1591

namespace Octopus {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TiffDB : global::System.Data.DataSet {
        
        public partial class Account_GuideRow : global::System.Data.DataRow {

            /// <summary>
            /// Returns true when Account_Parent holds DBNull, checked through the column object of
            /// the cached Account_Guide table. Call it before any typed read of that column,
            /// because casting DBNull to a value type or string throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccount_ParentNull() {
                return this.IsNull(this.tableAccount_Guide.Account_ParentColumn);
            }
            
            /// <summary>
            /// Stores Convert.DBNull, which is the same object as DBNull.Value, so
            /// IsAccount_ParentNull returns true afterwards. The write goes through the DataRow
            /// indexer, so ColumnChanging and ColumnChanged fire and the row's RowState records a
            /// change just as for an ordinary value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccount_ParentNull() {
                this[this.tableAccount_Guide.Account_ParentColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the Account_Notes rows linked to this account through the relation named
            /// FK_Account_Notes_Account_Guide. An account with no linked rows gives an empty array,
            /// not null. The array cast only succeeds when the runtime array is an
            /// Account_NotesRow[], and a plain DataRow[] would throw InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Account_NotesRow[] GetAccount_NotesRows() {
                return ((Account_NotesRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Account_Notes_Account_Guide"])));
            }
            
            /// <summary>
            /// Same child lookup over FK_Annual_Accounts_Account_Guide. The relation is fetched
            /// from ChildRelations by its name string on every call, so this string has to match
            /// the relation's name exactly, or the navigation stops working.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Annual_AccountsRow[] GetAnnual_AccountsRows() {
                return ((Annual_AccountsRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Annual_Accounts_Account_Guide"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InvoicesRow : global::System.Data.DataRow {
            /// <summary>
            /// Typed owner table, cached by the constructor so that each accessor reaches its
            /// DataColumn objects without recasting Table. Indexing by a column object also avoids
            /// the name lookup that a string index would cost on every access.
            /// </summary>
            private InvoicesDataTable tableInvoices;

            /// <summary>
            /// Rows are built by their DataTable through a DataRowBuilder, which is why the
            /// constructor is internal. The cast throws InvalidCastException if the row's table is
            /// not an InvoicesDataTable, so an InvoicesRow cannot exist without a typed table
            /// behind it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InvoicesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableInvoices = ((InvoicesDataTable)(this.Table));
            }
            
            /// <summary>
            /// The getter unboxes the stored object, so the column must hold exactly an Int64. A
            /// DBNull value here comes out as a plain InvalidCastException, because, unlike
            /// In_Description, this getter does not wrap the failure in StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long In_Invoice_ID {
                get {
                    return ((long)(this[this.tableInvoices.In_Invoice_IDColumn]));
                }
                set {
                    // Assignment goes through the DataRow indexer, which raises ColumnChanging and
                    // ColumnChanged, marks the row Modified if it was Unchanged, and can throw
                    // ConstraintException when an enforced constraint such as a unique key is
                    // broken.
                    this[this.tableInvoices.In_Invoice_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long In_Branch_Number {
                get {
                    return ((long)(this[this.tableInvoices.In_Branch_NumberColumn]));
                }
                set {
                    this[this.tableInvoices.In_Branch_NumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long In_Number {
                get {
                    return ((long)(this[this.tableInvoices.In_NumberColumn]));
                }
                set {
                    this[this.tableInvoices.In_NumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long In_Serial {
                get {
                    return ((long)(this[this.tableInvoices.In_SerialColumn]));
                }
                set {
                    this[this.tableInvoices.In_SerialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long In_Customer {
                get {
                    return ((long)(this[this.tableInvoices.In_CustomerColumn]));
                }
                set {
                    this[this.tableInvoices.In_CustomerColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime is a value type, so DBNull cannot be unboxed into it and fails with
            /// InvalidCastException. This class has no Is...Null helper for In_Date, so every
            /// invoice row read through this getter must have a date set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime In_Date {
                get {
                    return ((global::System.DateTime)(this[this.tableInvoices.In_DateColumn]));
                }
                set {
                    this[this.tableInvoices.In_DateColumn] = value;
                }
            }
            
            /// <summary>
            /// This is the only Invoices column in this class whose getter catches the cast
            /// failure. Reading it while it holds DBNull throws StrongTypingException, which names
            /// the column and table and keeps the InvalidCastException as its inner exception. Call
            /// IsIn_DescriptionNull first to tell an empty description apart from a missing one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string In_Description {
                get {
                    try {
                        return ((string)(this[this.tableInvoices.In_DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'In_Description\' in table \'Invoices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInvoices.In_DescriptionColumn] = value;
                }
            }
            
            /// <summary>
            /// Each cast in this class has to match the DataType of its own column, because
            /// unboxing is exact. For example, a boxed Int16 read as int throws
            /// InvalidCastException even though the number would fit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int In_Status {
                get {
                    return ((int)(this[this.tableInvoices.In_StatusColumn]));
                }
                set {
                    this[this.tableInvoices.In_StatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Short here against int for In_Status. For example, In_Type = 3 is stored as a boxed
            /// Int16, and only the short cast on this line can read it back.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short In_Type {
                get {
                    return ((short)(this[this.tableInvoices.In_TypeColumn]));
                }
                set {
                    this[this.tableInvoices.In_TypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the client row whose key values match this invoice's columns in the
            /// FK_Invoices_client relation. GetParentRow returns null when no such client row is
            /// loaded in the DataSet, so check the result before using it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public clientRow clientRow {
                get {
                    return ((clientRow)(this.GetParentRow(this.Table.ParentRelations["FK_Invoices_client"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's relation
                    // columns, so assigning a different client rewrites the stored reference on
                    // this invoice. The value has to be a row of the relation's parent table, or
                    // SetParentRow throws.
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Invoices_client"]);
                }
            }
            
            /// <summary>
            /// Same navigation over FK_Invoices_branch. An invoice whose branch reference has no
            /// matching row in the DataSet yields null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branchRow branchRow {
                get {
                    return ((branchRow)(this.GetParentRow(this.Table.ParentRelations["FK_Invoices_branch"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Invoices_branch"]);
                }
            }

            /// <summary>
            /// True when In_Description holds DBNull. This is the test to make before reading the
            /// In_Description property, which throws in that case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIn_DescriptionNull() {
                return this.IsNull(this.tableInvoices.In_DescriptionColumn);
            }
            
            /// <summary>
            /// Clears the description to DBNull. After this call, reading In_Description throws
            /// StrongTypingException until a string is assigned again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIn_DescriptionNull() {
                this[this.tableInvoices.In_DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the line items of this invoice over FK_Invoice_Items_Invoices. The array is
            /// built anew on each call, so items added later only show up on the next call.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Invoice_ItemsRow[] GetInvoice_ItemsRows() {
                return ((Invoice_ItemsRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Invoice_Items_Invoices"])));
            }
            
            /// <summary>
            /// Returns the order links of this invoice over FK_OrderInvoice_Invoices. Each
            /// Order_InvoiceRow exposes orderRow, so getting from an invoice to its orders takes
            /// two steps: this call, then the parent property on each link.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Order_InvoiceRow[] GetOrder_InvoiceRows() {
                return ((Order_InvoiceRow[])(this.GetChildRows(this.Table.ChildRelations["FK_OrderInvoice_Invoices"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Account_NotesRow : global::System.Data.DataRow {
            /// <summary>
            /// Typed owner table, set once in the constructor and used as the source of every
            /// column object this row reads or writes.
            /// </summary>
            private Account_NotesDataTable tableAccount_Notes;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Account_NotesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Throws InvalidCastException if the building table is not an
                // Account_NotesDataTable, so an Account_NotesRow always has a typed table behind
                // it.
                this.tableAccount_Notes = ((Account_NotesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long An_ID {
                get {
                    return ((long)(this[this.tableAccount_Notes.An_IDColumn]));
                }
                set {
                    this[this.tableAccount_Notes.An_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long An_Note_ID {
                get {
                    return ((long)(this[this.tableAccount_Notes.An_Note_IDColumn]));
                }
                set {
                    this[this.tableAccount_Notes.An_Note_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long An_Account_ID {
                get {
                    return ((long)(this[this.tableAccount_Notes.An_Account_IDColumn]));
                }
                set {
                    this[this.tableAccount_Notes.An_Account_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Stored as float (Single), which keeps about seven significant digits. For example,
            /// an amount of 12345678.9 reads back as 12345679. The unboxing cast needs the column
            /// to hold a Single exactly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float An_Amount {
                get {
                    return ((float)(this[this.tableAccount_Notes.An_AmountColumn]));
                }
                set {
                    this[this.tableAccount_Notes.An_AmountColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent account under FK_Account_Notes_Account_Guide. GetParentRow yields at most one
            /// row, so together with NotesRow below, each Account_NotesRow joins one account to one
            /// note.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Account_GuideRow Account_GuideRow {
                get {
                    return ((Account_GuideRow)(this.GetParentRow(this.Table.ParentRelations["FK_Account_Notes_Account_Guide"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Account_Notes_Account_Guide"]);
                }
            }
            
            /// <summary>
            /// Parent note under FK_Account_Notes_Notes. This is the reverse direction of
            /// NotesRow.GetAccount_NotesRows, which walks the same relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NotesRow NotesRow {
                get {
                    return ((NotesRow)(this.GetParentRow(this.Table.ParentRelations["FK_Account_Notes_Notes"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Account_Notes_Notes"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Annual_AccountsRow : global::System.Data.DataRow {
            /// <summary>
            /// Cached typed table, set in the constructor and used by every accessor below.
            /// </summary>
            private Annual_AccountsDataTable tableAnnual_Accounts;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Annual_AccountsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Throws InvalidCastException if the row's table is not an
                // Annual_AccountsDataTable.
                this.tableAnnual_Accounts = ((Annual_AccountsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Annual_ID {
                get {
                    return ((long)(this[this.tableAnnual_Accounts.Annual_IDColumn]));
                }
                set {
                    this[this.tableAnnual_Accounts.Annual_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Int32 column. Reading it fails with InvalidCastException if it holds DBNull, since
            /// there is no wrapper and no Is...Null helper for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Annual_Year {
                get {
                    return ((int)(this[this.tableAnnual_Accounts.Annual_YearColumn]));
                }
                set {
                    this[this.tableAnnual_Accounts.Annual_YearColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Annual_AccountID {
                get {
                    return ((long)(this[this.tableAnnual_Accounts.Annual_AccountIDColumn]));
                }
                set {
                    this[this.tableAnnual_Accounts.Annual_AccountIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Double here, against float for An_Amount and decimal for Ii_Price. Copying
            /// Annual_Amount into An_Amount therefore needs an explicit (float) cast and keeps only
            /// about seven significant digits.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Annual_Amount {
                get {
                    return ((double)(this[this.tableAnnual_Accounts.Annual_AmountColumn]));
                }
                set {
                    this[this.tableAnnual_Accounts.Annual_AmountColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent account of this yearly figure under FK_Annual_Accounts_Account_Guide.
            /// Assigning a row copies that account's key into this row's relation columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Account_GuideRow Account_GuideRow {
                get {
                    return ((Account_GuideRow)(this.GetParentRow(this.Table.ParentRelations["FK_Annual_Accounts_Account_Guide"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Annual_Accounts_Account_Guide"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Cheque_DetailsRow : global::System.Data.DataRow {
            /// <summary>
            /// Cached typed table, set once in the constructor.
            /// </summary>
            private Cheque_DetailsDataTable tableCheque_Details;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Cheque_DetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCheque_Details = ((Cheque_DetailsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Cheque_Note_ID {
                get {
                    return ((long)(this[this.tableCheque_Details.Cheque_Note_IDColumn]));
                }
                set {
                    this[this.tableCheque_Details.Cheque_Note_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Has no DBNull wrapper: if the column holds DBNull, the string cast throws a bare
            /// InvalidCastException, and this class offers no Is...Null method to test the column
            /// first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Cheque_Number {
                get {
                    return ((string)(this[this.tableCheque_Details.Cheque_NumberColumn]));
                }
                set {
                    this[this.tableCheque_Details.Cheque_NumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Cheque_Bank {
                get {
                    return ((string)(this[this.tableCheque_Details.Cheque_BankColumn]));
                }
                set {
                    this[this.tableCheque_Details.Cheque_BankColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxed to DateTime, so the column must hold a DateTime value. DBNull fails here
            /// with InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Cheque_Date {
                get {
                    return ((global::System.DateTime)(this[this.tableCheque_Details.Cheque_DateColumn]));
                }
                set {
                    this[this.tableCheque_Details.Cheque_DateColumn] = value;
                }
            }
            
            /// <summary>
            /// Note that owns this cheque under FK_Cheque_Details_Notes.
            /// NotesRow.GetCheque_DetailsRows walks the same relation in the other direction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NotesRow NotesRow {
                get {
                    return ((NotesRow)(this.GetParentRow(this.Table.ParentRelations["FK_Cheque_Details_Notes"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Cheque_Details_Notes"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Invoice_ItemsRow : global::System.Data.DataRow {
            /// <summary>
            /// Cached typed table, set once in the constructor.
            /// </summary>
            private Invoice_ItemsDataTable tableInvoice_Items;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Invoice_ItemsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableInvoice_Items = ((Invoice_ItemsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Ii_Invoice_ID {
                get {
                    return ((long)(this[this.tableInvoice_Items.Ii_Invoice_IDColumn]));
                }
                set {
                    this[this.tableInvoice_Items.Ii_Invoice_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Ii_Item_ID {
                get {
                    return ((long)(this[this.tableInvoice_Items.Ii_Item_IDColumn]));
                }
                set {
                    this[this.tableInvoice_Items.Ii_Item_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Int32 quantity. It reads without a null guard, so a row that still holds DBNull here
            /// throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Ii_Quantity {
                get {
                    return ((int)(this[this.tableInvoice_Items.Ii_QuantityColumn]));
                }
                set {
                    this[this.tableInvoice_Items.Ii_QuantityColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal keeps base-ten values exact. For example, a price of 0.10 stays 0.10, and
            /// three of them sum to exactly 0.30, which float or double cannot represent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Ii_Price {
                get {
                    return ((decimal)(this[this.tableInvoice_Items.Ii_PriceColumn]));
                }
                set {
                    this[this.tableInvoice_Items.Ii_PriceColumn] = value;
                }
            }
            
            /// <summary>
            /// Discount may hold DBNull. Reading it in that state throws StrongTypingException
            /// instead of returning 0, so call IsIi_DiscountNull when a missing discount should
            /// count as none.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Ii_Discount {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoice_Items.Ii_DiscountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ii_Discount\' in table \'Invoice_Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInvoice_Items.Ii_DiscountColumn] = value;
                }
            }
            
            /// <summary>
            /// Invoice this item belongs to. It is the inverse of InvoicesRow.GetInvoice_ItemsRows
            /// over FK_Invoice_Items_Invoices, and it is null when that invoice is not loaded.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InvoicesRow InvoicesRow {
                get {
                    return ((InvoicesRow)(this.GetParentRow(this.Table.ParentRelations["FK_Invoice_Items_Invoices"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Invoice_Items_Invoices"]);
                }
            }
            
            /// <summary>
            /// Item row under FK_Invoice_Items_item. Assigning one copies the item's key values
            /// into this row's relation columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public itemRow itemRow {
                get {
                    return ((itemRow)(this.GetParentRow(this.Table.ParentRelations["FK_Invoice_Items_item"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Invoice_Items_item"]);
                }
            }

            /// <summary>
            /// True when Ii_Discount holds DBNull. This is the only check that keeps the
            /// Ii_Discount getter from throwing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIi_DiscountNull() {
                return this.IsNull(this.tableInvoice_Items.Ii_DiscountColumn);
            }
            
            /// <summary>
            /// Stores DBNull in Ii_Discount, which differs from storing 0m: after this call
            /// IsIi_DiscountNull returns true and the getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIi_DiscountNull() {
                this[this.tableInvoice_Items.Ii_DiscountColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class NotesRow : global::System.Data.DataRow {
            /// <summary>
            /// Cached typed table that the rest of this class reads its column objects from.
            /// </summary>
            private NotesDataTable tableNotes;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal NotesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableNotes = ((NotesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Note_ID {
                get {
                    return ((long)(this[this.tableNotes.Note_IDColumn]));
                }
                set {
                    this[this.tableNotes.Note_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Int16 column, so the cast must stay short. Note_Status below is also short, while
            /// Invoices.In_Status is int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Note_Type {
                get {
                    return ((short)(this[this.tableNotes.Note_TypeColumn]));
                }
                set {
                    this[this.tableNotes.Note_TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Note_Branch_Number {
                get {
                    return ((long)(this[this.tableNotes.Note_Branch_NumberColumn]));
                }
                set {
                    this[this.tableNotes.Note_Branch_NumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Note_Number {
                get {
                    return ((long)(this[this.tableNotes.Note_NumberColumn]));
                }
                set {
                    this[this.tableNotes.Note_NumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Note_Serial {
                get {
                    return ((long)(this[this.tableNotes.Note_SerialColumn]));
                }
                set {
                    this[this.tableNotes.Note_SerialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Note_Date {
                get {
                    return ((global::System.DateTime)(this[this.tableNotes.Note_DateColumn]));
                }
                set {
                    this[this.tableNotes.Note_DateColumn] = value;
                }
            }
            
            /// <summary>
            /// Reading while the column holds DBNull raises StrongTypingException with the
            /// InvalidCastException inside, so check IsNote_DescriptionNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Note_Description {
                get {
                    try {
                        return ((string)(this[this.tableNotes.Note_DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Note_Description\' in table \'Notes\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNotes.Note_DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Note_Status {
                get {
                    return ((short)(this[this.tableNotes.Note_StatusColumn]));
                }
                set {
                    this[this.tableNotes.Note_StatusColumn] = value;
                }
            }
            
            /// <summary>
            /// An int column that may hold DBNull. The int cast fails on DBNull and is rethrown as
            /// StrongTypingException, so callers should test IsNote_PersonNull before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Note_Person {
                get {
                    try {
                        return ((int)(this[this.tableNotes.Note_PersonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Note_Person\' in table \'Notes\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNotes.Note_PersonColumn] = value;
                }
            }
            
            /// <summary>
            /// Branch of this note under FK_Notes_branch. Returns null when no matching branch row
            /// is loaded.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branchRow branchRow {
                get {
                    return ((branchRow)(this.GetParentRow(this.Table.ParentRelations["FK_Notes_branch"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Notes_branch"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNote_DescriptionNull() {
                return this.IsNull(this.tableNotes.Note_DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNote_DescriptionNull() {
                this[this.tableNotes.Note_DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when Note_Person holds DBNull, meaning no person is recorded. Use it to guard
            /// every read of Note_Person.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNote_PersonNull() {
                return this.IsNull(this.tableNotes.Note_PersonColumn);
            }
            
            /// <summary>
            /// Clears Note_Person to DBNull through the indexer. The change is tracked like any
            /// other edit and shows in RowState.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNote_PersonNull() {
                this[this.tableNotes.Note_PersonColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Links from this note to accounts over FK_Account_Notes_Notes. Each returned
            /// Account_NotesRow exposes Account_GuideRow, so getting to the accounts takes a second
            /// step.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Account_NotesRow[] GetAccount_NotesRows() {
                return ((Account_NotesRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Account_Notes_Notes"])));
            }
            
            /// <summary>
            /// Cheque rows that belong to this note, or an empty array when it has none.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Cheque_DetailsRow[] GetCheque_DetailsRows() {
                return ((Cheque_DetailsRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Cheque_Details_Notes"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Order_InvoiceRow : global::System.Data.DataRow {
            /// <summary>
            /// Cached typed table, set once in the constructor.
            /// </summary>
            private Order_InvoiceDataTable tableOrder_Invoice;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Order_InvoiceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrder_Invoice = ((Order_InvoiceDataTable)(this.Table));
            }
            
            /// <summary>
            /// Int64 reference column. Both ids in this row are read without null guards, so DBNull
            /// in either one throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long OrderIn_order_id {
                get {
                    return ((long)(this[this.tableOrder_Invoice.OrderIn_order_idColumn]));
                }
                set {
                    this[this.tableOrder_Invoice.OrderIn_order_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long OrderIn_Invoice_ID {
                get {
                    return ((long)(this[this.tableOrder_Invoice.OrderIn_Invoice_IDColumn]));
                }
                set {
                    this[this.tableOrder_Invoice.OrderIn_Invoice_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Invoice side of this link under FK_OrderInvoice_Invoices. Assigning it copies the
            /// invoice's key values into this row's relation columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InvoicesRow InvoicesRow {
                get {
                    return ((InvoicesRow)(this.GetParentRow(this.Table.ParentRelations["FK_OrderInvoice_Invoices"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_OrderInvoice_Invoices"]);
                }
            }
            
            /// <summary>
            /// Order side of this link under FK_OrderInvoice_order. Returns null when the matching
            /// order row is not loaded.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public orderRow orderRow {
                get {
                    return ((orderRow)(this.GetParentRow(this.Table.ParentRelations["FK_OrderInvoice_order"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_OrderInvoice_order"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class employeeRow : global::System.Data.DataRow {
            /// <summary>
            /// Cached typed employee table that every accessor and null helper below indexes
            /// through.
            /// </summary>
            private employeeDataTable tableemployee;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal employeeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableemployee = ((employeeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long emp_id {
                get {
                    return ((long)(this[this.tableemployee.emp_idColumn]));
                }
                set {
                    this[this.tableemployee.emp_idColumn] = value;
                }
            }
            
            /// <summary>
            /// Has no DBNull wrapper, unlike emp_login and the other text columns below, so DBNull
            /// here surfaces as a bare InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string emp_name {
                get {
                    return ((string)(this[this.tableemployee.emp_nameColumn]));
                }
                set {
                    this[this.tableemployee.emp_nameColumn] = value;
                }
            }
            
            /// <summary>
            /// Int32 column. Its relation to titles is navigated through titlesRow rather than read
            /// from this value directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int emp_title {
                get {
                    return ((int)(this[this.tableemployee.emp_titleColumn]));
                }
                set {
                    this[this.tableemployee.emp_titleColumn] = value;
                }
            }
            
            /// <summary>
            /// This and the next seven properties share one pattern: the cast sits in a try block,
            /// and a DBNull value turns into StrongTypingException naming the column. Each of them
            /// has a matching Is...Null and Set...Null pair further down.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string emp_login {
                get {
                    try {
                        return ((string)(this[this.tableemployee.emp_loginColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'emp_login\' in table \'employee\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableemployee.emp_loginColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string emp_pwd {
                get {
                    try {
                        return ((string)(this[this.tableemployee.emp_pwdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'emp_pwd\' in table \'employee\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableemployee.emp_pwdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string emp_homePhone {
                get {
                    try {
                        return ((string)(this[this.tableemployee.emp_homePhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'emp_homePhone\' in table \'employee\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableemployee.emp_homePhoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string emp_mobile {
                get {
                    try {
                        return ((string)(this[this.tableemployee.emp_mobileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'emp_mobile\' in table \'employee\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableemployee.emp_mobileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string emp_address {
                get {
                    try {
                        return ((string)(this[this.tableemployee.emp_addressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'emp_address\' in table \'employee\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableemployee.emp_addressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string emp_email {
                get {
                    try {
                        return ((string)(this[this.tableemployee.emp_emailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'emp_email\' in table \'employee\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableemployee.emp_emailColumn] = value;
                }
            }
            
            /// <summary>
            /// A long column that may hold DBNull. Reading it while it is null throws
            /// StrongTypingException rather than returning 0, so use Isemp_worksinNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long emp_worksin {
                get {
                    try {
                        return ((long)(this[this.tableemployee.emp_worksinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'emp_worksin\' in table \'employee\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableemployee.emp_worksinColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime column that may hold DBNull. A missing birthdate makes this getter throw,
            /// so guard the read with Isemp_birthdateNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime emp_birthdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableemployee.emp_birthdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'emp_birthdate\' in table \'employee\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableemployee.emp_birthdateColumn] = value;
                }
            }
            
            /// <summary>
            /// Title row under FK_employee_titles. Returns null when no title row with the matching
            /// key is loaded.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public titlesRow titlesRow {
                get {
                    return ((titlesRow)(this.GetParentRow(this.Table.ParentRelations["FK_employee_titles"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_employee_titles"]);
                }
            }
            
            /// <summary>
            /// Branch row under FK_employee_branch. Assigning one copies the branch key into this
            /// employee's relation columns through SetParentRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public branchRow branchRow {
                get {
                    return ((branchRow)(this.GetParentRow(this.Table.ParentRelations["FK_employee_branch"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_employee_branch"]);
                }
            }

            /// <summary>
            /// Each Is...Null and Set...Null pair from here on covers one of the eight employee
            /// columns whose getters catch the cast failure. Setting a column to null and then
            /// reading its property throws, so pair every read with the matching Is check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isemp_loginNull() {
                return this.IsNull(this.tableemployee.emp_loginColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setemp_loginNull() {
                this[this.tableemployee.emp_loginColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isemp_pwdNull() {
                return this.IsNull(this.tableemployee.emp_pwdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setemp_pwdNull() {
                this[this.tableemployee.emp_pwdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isemp_homePhoneNull() {
                return this.IsNull(this.tableemployee.emp_homePhoneColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setemp_homePhoneNull() {
                this[this.tableemployee.emp_homePhoneColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isemp_mobileNull() {
                return this.IsNull(this.tableemployee.emp_mobileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setemp_mobileNull() {
                this[this.tableemployee.emp_mobileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isemp_addressNull() {
                return this.IsNull(this.tableemployee.emp_addressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setemp_addressNull() {
                this[this.tableemployee.emp_addressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isemp_emailNull() {
                return this.IsNull(this.tableemployee.emp_emailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setemp_emailNull() {
                this[this.tableemployee.emp_emailColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when emp_worksin holds DBNull. The emp_worksin getter throws in exactly that
            /// case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isemp_worksinNull() {
                return this.IsNull(this.tableemployee.emp_worksinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setemp_worksinNull() {
                this[this.tableemployee.emp_worksinColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isemp_birthdateNull() {
                return this.IsNull(this.tableemployee.emp_birthdateColumn);
            }
            
            /// <summary>
            /// Stores DBNull in emp_birthdate. From then on the emp_birthdate getter throws
            /// StrongTypingException until a date is assigned again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setemp_birthdateNull() {
                this[this.tableemployee.emp_birthdateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Permission rows of this employee over FK_permission_employee. The typed array cast
            /// needs the runtime array to be a permissionRow[].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public permissionRow[] GetpermissionRows() {
                return ((permissionRow[])(this.GetChildRows(this.Table.ChildRelations["FK_permission_employee"])));
            }
            
            /// <summary>
            /// Alert rows of this employee over FK_alert_employee. The result is an empty array
            /// when the employee has no alerts.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public alertRow[] GetalertRows() {
                return ((alertRow[])(this.GetChildRows(this.Table.ChildRelations["FK_alert_employee"])));
            }
        }
    }
}

#pragma warning restore 1591
