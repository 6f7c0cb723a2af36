/*
 * Holds the state of one cart_list_products row. Each column has a private value field paired with
 * a public flag that records whether it was assigned, alongside an oldData snapshot and a list of
 * SQL check strings. The key constructor fills the three identifying columns, and
 * DependanciesExist runs the stored checks to see whether any of them finds matching data.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    [Serializable]
    public partial class ClsCart_list_products
    {
        #region Variable Declaration
        #region Fields
		/// <summary>
		/// Each df_ field is followed by its _changed flag; the flags start false, so a freshly
		/// built object counts as unchanged until a column is set.
		/// </summary>
		private Int64 df_cartpr_pr_id;
        public bool cartpr_pr_id_changed = false;
		private Int32 df_cartpr_market_id;
        public bool cartpr_market_id_changed = false;
		private Int64 df_cartpr_ucartl_id;
        public bool cartpr_ucartl_id_changed = false;
        private Nullable<decimal> df_cartpr_price_on_add;
        public bool cartpr_price_on_add_changed = false;
        private Int16 df_cartpr_qty;
        public bool cartpr_qty_changed = false;
        private Nullable<byte> df_cartpr_status;
        public bool cartpr_status_changed = false;
        private bool df_cartpr_is_Sold;
        public bool cartpr_is_Sold_changed = false;
		#endregion Fields

        #region Data Verifyers
        private OldData oldData = new OldData();
        private string basicQueryString = "SELECT * FROM [cart_list_products]";
        /// <summary>
        /// Plain SQL strings that DependanciesExist passes one at a time to sqlEngine.DataExists;
        /// this file adds none.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        #endregion Data Verifyers
        #endregion Variable Declaration

        #region Default Constructor
        public ClsCart_list_products()
        { }
        #endregion Default Constructor

        #region Constructors Based on Key
        /// <summary>
        /// Sets only the three key columns; every other field keeps its default.
        /// </summary>
        public ClsCart_list_products(Int64 cartpr_pr_id, Int32 cartpr_market_id, Int64 cartpr_ucartl_id)
        {
			this.cartpr_pr_id = cartpr_pr_id;
			this.cartpr_market_id = cartpr_market_id;
			this.cartpr_ucartl_id = cartpr_ucartl_id;
        }
        #endregion Constructors Based on Key

        #region Check lines
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts true, so with an empty relationshipChecks list the loop never runs and the
            // method returns true with dependancyExists still true.
            dependancyExists = true;
            try
            {
                // Go over each dependency to check if it exists
                foreach (string checkLine in relationshipChecks)
                {
                    // A failing check returns false at once, and the first check that finds data
                    // stops the loop. If every check runs and none matches, the flag holds the
                    // last result, false.
                    if (!sqlEngine.DataExists(checkLine, out dependancyExists))
                        return false;
                    // Return if exists without checking the rest of depedancies
                    if (dependancyExists)
                        return true;
                }
                return true;
            }
            catch(Exception error)
            {
                if (debugMode)
                    MessageBox.Show(error.Message);
                if (debugExceptionsMode)
                    throw error;
            }
            return false;
        }
        #endregion
        #region Public Overried Methods
        /// <summary>
        /// Yields the table name rather than any row contents.
        /// </summary>
        public override string ToString()
        {
            return "cart_list_products";
        }
        #endregion Public Overried Methods
    }
}
