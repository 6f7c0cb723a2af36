/*
 * Tests FormEnableDisableBranches.SetBranchState against the test database that
 * TestDatabase.Connect opens. Each test makes its own branch through NewBranch and reads its
 * branch_disable_enable row back through State, which yields null when the branch has no row. The
 * "database" collection keeps these tests from running in parallel with others of that collection.
 */
using System;
using Octopus.Forms.Items;
using Xunit;

namespace Octopus.Tests
{
    /// <summary>
    /// FormEnableDisableBranches: a branch disabled and enabled again, each change recorded in
    /// branch_disable_enable with its sent date and an acknowledgement still to come.
    /// </summary>
    [Collection("database")]
    public class BranchesTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so the connection is made before every test.
        /// </summary>
        public BranchesTests() { TestDatabase.Connect(); }

        static long NewBranch()
        {
            // Ids fall from 5001 to 904999, so runs on the same database seldom meet a branch made
            // before.
            long branchId = 5000 + new Random().Next(1, 900000);
            var branch = new ClsFenmevik.ClsBranch(branchId) { br_name = "فرع " + branchId, br_reposit = 0, br_active = 1, br_Seed = 1 };
            Assert.True(branch.Add());
            return branchId;
        }

        static ClsFenmevik.ClsBranch_disable_enable State(long branchId)
        {
            new ClsFenmevik.ClsBranch_disable_enable(branchId).GetRecord(out var state);
            return state;
        }

        [Fact]
        public void BranchIsDisabledAndEnabledAgain()
        {
            var form = new FormEnableDisableBranches();
            long branchId = NewBranch();
            // A minute of slack lets the sent-date check pass even if the stored time is a little
            // earlier than Now.
            DateTime before = DateTime.Now.AddMinutes(-1);

            Assert.True(form.SetBranchState(branchId, true, out string message), message);
            var state = State(branchId);
            Assert.Equal(1, state.brendis_Is_disabled);
            Assert.Equal(0, state.brendis_acknowledgement_status);
            Assert.True(state.brendis_status_sent_date > before);

            // The branch acknowledges (FormParent's check on the branch), then is enabled again.
            state.brendis_acknowledgement_status = 1;
            state.brendis_acknowledgement_date = DateTime.Now;
            Assert.True(state.Update());
            // Enabling resets the acknowledgement just given, so the branch must acknowledge the
            // new state again.
            Assert.True(form.SetBranchState(branchId, false, out message), message);
            state = State(branchId);
            Assert.Equal(0, state.brendis_Is_disabled);
            Assert.Equal(0, state.brendis_acknowledgement_status);
            Assert.Null(state.brendis_acknowledgement_date);
        }

        [Fact]
        public void StateMovedToAnotherBranchLeavesTheFirst()
        {
            var form = new FormEnableDisableBranches();
            long branchId = NewBranch(), otherId = NewBranch();

            Assert.True(form.SetBranchState(branchId, true, out string message), message);
            var state = State(branchId);
            state.brendis_br_id = otherId;
            Assert.True(state.Update());
            // Update follows the changed brendis_br_id, so the row now belongs to otherId and the
            // first branch has none.
            Assert.Null(State(branchId));
            Assert.Equal(1, State(otherId).brendis_Is_disabled);
        }

        [Fact]
        public void BranchAlreadyInTheStateIsRefused()
        {
            var form = new FormEnableDisableBranches();
            long branchId = NewBranch();

            // A branch with no row is enabled.
            Assert.False(form.SetBranchState(branchId, false, out _));
            Assert.Null(State(branchId));
            Assert.True(form.SetBranchState(branchId, true, out string message), message);
            // A second disable is refused because the row already says disabled.
            Assert.False(form.SetBranchState(branchId, true, out _));
        }
    }
}
