/*
 * Lists every branch with its enabled or disabled state and lets the user flip the state of the
 * selected branch. The Disable and Enable buttons both go through ChangeSelectedBranch, which
 * reads the branch id from the current grid row and passes it to SetBranchState. SetBranchState
 * loads the branch and its state row, and refuses a change to the state the branch already has.
 * Otherwise it inserts or updates the state row in one transaction and resets the acknowledgement
 * fields. After a successful save, and also on load and on Refresh, FillBranches reloads the grid
 * from a left join of branch on branch_disable_enable.
 */
using static ClsFenmevik;
using Octopus.Classes;
using System;
using System.Collections;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// Enabling and disabling branches (Items module, general manager). Each branch has at most
    /// one branch_disable_enable row: its state, the date the state was sent and whether the
    /// branch has acknowledged it (FormParent's CheckifBranchesEnabledOrDisabled sets that on the
    /// branch).
    /// </summary>
    public partial class FormEnableDisableBranches : Form
    {
        public FormEnableDisableBranches()
        {
            InitializeComponent();
            // The columns are defined in the designer and bound by DataPropertyName; without this
            // line the grid would also add a column for every field of the query result.
            dgvBranches.AutoGenerateColumns = false;
            new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.Branches, ClsGlobal.Dictionary.enabledisablebranches, false);
        }

        private void FormEnableDisableBranches_Load(object sender, EventArgs e)
        {
            FillBranches();
        }

        /// <summary>
        /// Lists every branch with its state; a branch with no row is enabled.
        /// </summary>
        public void FillBranches()
        {
            try
            {
                // The left join keeps branches that have no state row. For them
                // brendis_Is_disabled is null, so the first case falls to the enabled text. The
                // acknowledgement column is empty rather than "not received" because the null
                // check on brendis_br_id is tested first.
                dgvBranches.DataSource = ParameterizedQuery.Read(@"select b.br_id, b.br_name,
                                   case when d.brendis_Is_disabled = 1 then N'معطل' else N'مفعل' end as state,
                                   d.brendis_status_sent_date,
                                   case when d.brendis_br_id is null then N'' when d.brendis_acknowledgement_status = 1 then N'تم الاستلام' else N'لم يتم الاستلام' end as acknowledgement,
                                   d.brendis_acknowledgement_date
                                   from branch b left join branch_disable_enable d on d.brendis_br_id = b.br_id
                                   order by b.br_id");
            }
            catch (Exception ex)
            {
                // The error is logged and shown, and the grid keeps whatever it was bound to
                // before.
                ClsFenmevik.LogError(ex, "Error in FormEnableDisableBranches.FillBranches()");
                MessageBox.Show("حدث خطأ أثناء تحميل الفروع", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void btnDisable_Click(object sender, EventArgs e)
        {
            ChangeSelectedBranch(true);
        }

        private void btnEnable_Click(object sender, EventArgs e)
        {
            ChangeSelectedBranch(false);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FillBranches();
        }

        void ChangeSelectedBranch(bool disable)
        {
            // CurrentRow is null when the grid has no rows, for example when the load failed.
            if (dgvBranches.CurrentRow == null)
            {
                MessageBox.Show("من فضلك إختر الفرع", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            // The id is read through col_br_id by name, so that column must stay bound to br_id.
            long branchId = Convert.ToInt64(dgvBranches.CurrentRow.Cells[col_br_id.Name].Value);
            string message;
            // SetBranchState assigns message on every path: on success it names the action and
            // branch, and the success prefix is added here; on failure it is the whole reason.
            if (SetBranchState(branchId, disable, out message))
            {
                MessageBox.Show(" تم " + message, "تم الحفظ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                // The grid is reloaded only after a save, so the new state and sent date appear.
                FillBranches();
            }
            else
            {
                MessageBox.Show(message, CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Disables (disable = true) or enables a branch: the branch's row gets the new state, the
        /// server's date as its sent date and an acknowledgement still to come. False, with the
        /// reason in message, when the branch already is in that state or the transaction fails.
        /// </summary>
        public bool SetBranchState(long branchId, bool disable, out string message)
        {
            try
            {
                ClsBranch branch = new ClsBranch(branchId);
                branch.GetRecord();

                ClsBranch_disable_enable disableEnable;
                new ClsBranch_disable_enable(branchId).GetRecord(out disableEnable);
                // A branch with no row counts as enabled, as in FillBranches. For example, a
                // branch with no row and disable = false gives isDisabled false == false, so the
                // "already enabled" message is returned.
                bool isDisabled = disableEnable != null && disableEnable.brendis_Is_disabled == 1;
                if (isDisabled == disable)
                {
                    message = disable ? "الفرع [ " + branch.br_name + " ] معطل بالفعل" : "الفرع [ " + branch.br_name + " ] مفعل بالفعل";
                    return false;
                }

                ArrayList trans = new ArrayList();
                ArrayList transparam = new ArrayList();
                // An existing row is updated rather than a second one added, which keeps at most
                // one row per branch.
                bool isNew = disableEnable == null;
                if (isNew)
                    disableEnable = new ClsBranch_disable_enable(branchId);
                disableEnable.brendis_Is_disabled = (byte)(disable ? 1 : 0);
                disableEnable.brendis_status_sent_date = CGlobal.GetServerDateTime();
                // Each change needs a new acknowledgement from the branch, so the flag is cleared;
                // clearing the date stops an old acknowledgement date from showing against the new
                // state.
                disableEnable.brendis_acknowledgement_status = 0;
                disableEnable.brendis_acknowledgement_date = null;
                disableEnable.brendis_status = 1;
                // The commands are only queued into trans and transparam here and are run together
                // by DoTransactions below.
                if (isNew)
                    disableEnable.AddSqlCommands(ref trans, ref transparam);
                else
                    disableEnable.UpdateSqlCommands(ref trans, ref transparam);

                // The message is built before the transaction so that both the success text and
                // the failure prefix below can reuse it.
                message = (disable ? " تعطيل الفرع [ " : " تفعيل الفرع [ ") + branch.br_name + " ] ";
                if (!ClsFenmevik.DoTransactions(trans, transparam))
                {
                    message = " لم يتم " + message;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // message is an out parameter and must be set on this path too; any exception,
                // including one from GetRecord, ends here with a generic text.
                ClsFenmevik.LogError(ex, "Error in FormEnableDisableBranches.SetBranchState");
                message = "حدث خطأ أثناء حفظ حالة الفرع";
                return false;
            }
        }
    }
}
