/*
 * Groups the accounting enumerations: the general account codes, the kind of entity an account
 * belongs to, and the debit or credit side of an entry.
 */
namespace Octopus.Classes
{
    using static ClsFenmevik;

    class ClsAccounting
    {
        #region enumerations

        /* General Acc => must be copied in GenericGUI ClsAccounting */
        public enum Account
        {
            /// <summary>
            /// Each code is set explicitly and they run from 1 to 17 with no gaps, so reordering
            /// the members does not change their numbers.
            /// </summary>
            Assets = 1, CurrentAssets = 2, Cash = 3, AccountsReceivable = 4, Inventory = 5, FixedAssets = 6, Equipment = 7,
            Liabilities = 8, CurrentLiabilities = 9, AccountsPayable = 10, LongTermLiabilities = 11,
            OwnersEquity = 12,
            Expenses = 13, Sales = 14,
            Adjustments = 15, Clients = 16, Suppliers = 17
        };

        public enum AccountEntityType { Client = 1, Supplier = 2 };
        public enum AccountType { Debit = 1, Credit = 2 };
        #endregion
    }
}
