/*
 * Handles the product-line form's tree, search and attribute-grid events. Selecting a node in
 * treeViewProductLines loads that product line by the numeric id held in the node's Name. Label
 * edits are checked for empty or repeated names before the new name is saved with its log entries
 * in one transaction. Cell saves in DgvAttributesValues rewrite a single stored attribute value.
 * Search text from txtSearch is normalised with ClsGlobal.adjustArabicText and matched
 * case-insensitively against node Text and Tag by SearchNode, while btnNext and btnPrv step
 * through matches using the NextAndPrevious list that txtSearch_KeyUp resets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Octopus.Classes;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// This class extend Form
    /// </summary>
    public partial class FormProductLines : Form
    {
        #region fields

        #region private fields

        #endregion

        #endregion
        #region private methods
        
        /// <summary>
        /// درب خاص بالتريك فيو الذي يختص باختيار نوع المنتج
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void treeViewProductLines_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                long pl_id;
                // Each product-line node's Name carries its pl_id as text; a Name that does not
                // parse as a long, such as an empty one, shows a warning instead of loading
                // anything.
                if (long.TryParse(e.Node.Name, out pl_id))
                {
                    loadProductLine(pl_id);
                }
                else
                {
                    MessageBox.Show("حدث خطأ أثناء أختيار الشركة/المنتج", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }

            }
            catch (Exception ex)
            {
                // Errors are logged through ClsFenmevik.LogError and reported in a right-to-left
                // message box rather than rethrown, the same pattern most handlers here follow.
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء عرض بيانات الشركة/المنتج", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// دالة تقوم بجلب النودات التي تم تأشيرها
        /// </summary>
        private List<TreeNode> CheckedNodes()
        {
            // Gathers every checked node of treeViewItemTypes at any depth, in pre-order, so a
            // checked parent comes before its checked children.
            List<TreeNode> nodes = new List<TreeNode>();
            FindCheckedNodes(nodes, treeViewItemTypes.Nodes);
            return nodes;
        }

        /// <summary>
        /// دالة تقوم بجلب النودات التي تم تأشيرها
        /// </summary>
        /// <param name="checkedNodes"></param>
        private void FindCheckedNodes(List<TreeNode> checkedNodes, TreeNodeCollection nodes)
        {
            // Children are visited whether or not their parent is checked, so a checked node under
            // an unchecked parent is still found.
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                    checkedNodes.Add(node);
                FindCheckedNodes(checkedNodes, node.Nodes);
            }
        }
  
        void CblAttributes_SelectedValueChanged(object sender, EventArgs e)
        {
            // Rebuilds the attribute-value grid columns each time the chosen attribute in
            // CblAttributes changes.
            LoadColumnsDgvAttributeValues(true);
        }

        private void CblAttributes_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any change to the search text re-enables btnNext; blank or whitespace-only text
                // also runs the click of btnCleareTreeViewProductLine.
                btnNext.Enabled = true;

                if (string.IsNullOrWhiteSpace(this.txtSearch.Text))
                { btnCleareTreeViewProductLine.PerformClick(); }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء عملية البحث", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void DgvAttributesValues_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        void ColumnAllowOnlyDigitsAndDot_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks as handled, and so drops, any key that is not a control key, a digit or a dot;
            // control keys such as Backspace still pass.
            if (!Char.IsControl(e.KeyChar)
                   && !Char.IsDigit(e.KeyChar)
                   && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                // Assumes sender is a TextBox. For example, with "12.5" already typed a second '.'
                // is dropped, while "125" still accepts one.
                e.Handled = true;
            }
        }

        void DgvAttributesValues_CellErrorTextChanged(object sender, DataGridViewCellEventArgs e)
        { }

        void TxtCellContent_KeyPress(object sender, KeyPressEventArgs e)
        {


        }

        void TxtCellContent_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// امسح الكلمة المفتاحية
        /// </summary>
        public void ClearKeyWords()
        {
            // Resets the six keyword text boxes to empty strings; nothing is written to the
            // database here.
            txt_ar_worditem.Text = string.Empty;
            txt_en_wordItem.Text = string.Empty;
            txt_word_sug_ar.Text = string.Empty;
            txt_word_sug_en.Text = string.Empty;
            txt_itemword2_ar.Text = string.Empty;
            txt_itemtype2_en.Text = string.Empty;
        }
        #region button actions

        private void btn_addproduct_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeViewItemTypes.SelectedNode != null)
                {
                    ClsFenmevik.ClsProductLines product;
                    // Loads the product line whose pl_id equals the Name of the node selected in
                    // treeViewProductLines and opens FormEditProduct modally with it, so this
                    // handler waits until the editor closes.
                    ClsFenmevik.ClsProductLines.Functions.GetRecord(" pl_id = " + treeViewProductLines.SelectedNode.Name.ToString(), out product);
                    FormEditProduct frm = new FormEditProduct(product);
                    frm.ShowDialog();
                }
                else
                    MessageBox.Show("برجاء اختيار انواع السلع ", "تحذير", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء الضغط على زر إضافة منتج", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void BtnSaveCell_Click(object sender, EventArgs e)
        {
            AttributesHold();
        }

        private void AttributesHold()
        {
            #region check attributes values
            try
            {
                // An empty CellContent stops the save at once and clears TxtCellContent, so
                // nothing is read or written.
                if (string.IsNullOrEmpty(CellContent))
                {
                    MessageBox.Show("برجاء اختيار خانة بها بيانات للتعديل");
                    TxtCellContent.Text = "";
                    return;
                }
                // A columnIndex of -1 means no grid column is chosen, and the method does nothing.
                if (columnIndex > -1)
                {
                    if (string.IsNullOrEmpty(CellContent)) return;
                    // The current column's Name is used as the lookup value's luv_name, so grid
                    // columns must be named after lookup values; single quotes are doubled so the
                    // name stays inside its SQL literal.
                    string ColumnHeader = DgvAttributesValues.Columns[DgvAttributesValues.CurrentCell.ColumnIndex].Name;
                    ClsFenmevik.ClsLookup_values LookUpValue;
                    ClsFenmevik.ClsLookup_values.Functions.GetRecord(String.Format("luv_name = '{0}'", ColumnHeader.Replace("'", "''")), out LookUpValue);

                    ClsFenmevik.ClsProductAttributeValues ProductAttributeValue;
                    // The selected product-line node's Name must parse as a long; otherwise a
                    // FormatException is raised and handled by the catch below.
                    ClsFenmevik.ClsProductLines ProductLine = new ClsFenmevik.ClsProductLines(long.Parse(treeViewProductLines.SelectedNode.Name.ToString()));
                    ProductLine.GetRecord();
                    // Finds the stored row by product line, lookup value and the old cell text in
                    // CellContent.
                    ClsFenmevik.ClsProductAttributeValues.Functions.GetRecord(String.Format("pav_pl_id = {0} AND pav_luv_id = {1} AND pav_value = '{2}'",
                        treeViewProductLines.SelectedNode.Name.ToString(), LookUpValue.luv_id, CellContent.Replace("'", "''")), out ProductAttributeValue);

                    //إذا كانت الخاصية هي الخاصية التي يحدث منفصلاً
                    if (LookUpValue.luv_id == (int)Octopus.Classes.ClsGlobal.Attribute_pruductline.special_dait)
                        MessageBox.Show("لا يمكن تغيير قيمة تلك الخاصية");
                    // Only an existing stored value can be edited or removed; when no row matched,
                    // the grid is left as it was.
                    if (ProductAttributeValue != null)
                    {
                        string OldValue = ProductAttributeValue.pav_value;
                        // An empty text box chooses removal: the row's delete commands are
                        // gathered into trans and transparam and CellContent is cleared.
                        if (TxtCellContent.Text == "")
                        {
                            ArrayList trans = new ArrayList();
                            ArrayList transparam = new ArrayList();
                            ProductAttributeValue.DeleteSqlCommands(ref trans, ref transparam);
                            CellContent = "";
                        }
                        else
                        {
                            ArrayList trans = new ArrayList();

                            ProductAttributeValue.pav_value = TxtCellContent.Text;

                            string sqlCommand = string.Format(
                                "UPDATE [productAttributeValues] SET pav_value = '{0}' WHERE pav_pl_id = '{1}' AND pav_luv_id= '{2}' AND pav_title_id = '{3}' AND pav_value = '{4}'",
                                TxtCellContent.Text.Replace("'", "''"),
                                ProductAttributeValue.pav_pl_id,
                                ProductAttributeValue.pav_luv_id,
                                ProductAttributeValue.pav_title_id,
                                OldValue == null ? null : OldValue.Replace("'", "''"));

                            // A false result from NonQueryCommand is reported as a repeated value,
                            // and the method returns before the grid is touched.
                            if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlCommand))
                            {
                                MessageBox.Show("لا يمكن تكرار قيمة الخاصية");
                                return;
                            }
                        }
                        // The grid cell at RowIndex and columnIndex takes the new text only after
                        // the database step, and EndEdit commits it in the grid.
                        DgvAttributesValues.Rows[RowIndex].Cells[columnIndex].Value = TxtCellContent.Text;
                        DgvAttributesValues.EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء الحفظ", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }

            #endregion
        }
        
        #endregion

        #region TreeViewItemTypes actions

        /// <summary>
        /// درب خاص عند تغيير اسم النود التي تنتمي للتريك فيو الخاص بأنواع السلع
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void treeViewProductLines_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Filled by UpdateProductLineArEnNamesLog and shown in the result message after a
            // rename.
            String messageLog = "";
            // The static _labelEditRejected flag swallows the AfterLabelEdit event raised by the re-edit
            // started after a rejected name, so the warning is shown once rather than on every
            // re-entry.
            if (_labelEditRejected == true)
            {
                _labelEditRejected = false;
                return;
            }
            else
            {
                bool check = false;
                try
                {
                    // The record is loaded before branching so both rename branches can change
                    // pl_name; a node Name that is not a long throws and reaches the catch at the
                    // end.
                    ClsFenmevik.ClsProductLines ProductLine = new ClsFenmevik.ClsProductLines(long.Parse(e.Node.Name));
                    ProductLine.GetRecord();
                    // A null Label means the edit produced no new text; when the node already has
                    // a name, nothing needs saving.
                    if (e.Label == null && e.Node.Text != "")
                    {
                        _labelEditRejected = false;
                        return;
                    }
                    else if (e.Label == null && e.Node.Text == "")
                    {
                        // Only the first rejection shows the message; _labelEditRejected is then set so that
                        // the next label-edit event, fired by BeginEdit below, returns at the top
                        // instead of warning again.
                        if (!_labelEditRejected)
                        {
                            MessageBox.Show("من فضلك ادخل النوع", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            _labelEditRejected = true;
                        }
                        // The steps below cancel the edit, reselect and focus the node, then
                        // reopen its editor with BeginEdit, so the user must type a name before
                        // leaving the node.
                        e.CancelEdit = true;
                        e.Node.EndEdit(true);
                        treeViewProductLines.SelectedNode = e.Node;
                        treeViewProductLines.Focus();
                        e.Node.Text = treeViewProductLines.SelectedNode.Text;
                        e.Node.BeginEdit();
                    }
                    else if (e.Label == "" && e.Node.Text == "")
                    {
                        if (!_labelEditRejected)
                        {
                            MessageBox.Show("من فضلك ادخل النوع", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            _labelEditRejected = true;
                        }
                        e.CancelEdit = true;
                        e.Node.EndEdit(true);
                        treeViewProductLines.SelectedNode = e.Node;
                        treeViewProductLines.Focus();
                        e.Node.BeginEdit();
                    }
                    else if (e.Label == "" && e.Node.Text != "")
                    {
                        if (!_labelEditRejected)
                        {
                            MessageBox.Show("من فضلك ادخل النوع", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            _labelEditRejected = true;
                        }
                        e.CancelEdit = true;
                        e.Node.EndEdit(true);
                        treeViewProductLines.SelectedNode = e.Node;
                        treeViewProductLines.Focus();
                        e.Node.BeginEdit();
                        e.Node.Text = treeViewProductLines.SelectedNode.Text;
                    }
                    else if (e.Label != "" && e.Node.Text == "")
                    {
                        _labelEditRejected = false;
                        if (e.Node.Parent != null)
                        {
                            // CheckRedunduntName returning true lets the name be saved, and false
                            // shows the repeated-name warning; it gets the parent node's id, or 0
                            // for a root node.
                            check = CheckRedunduntName(long.Parse(e.Node.Parent.Name), e.Label, 0);
                        }
                        else
                        {
                            check = CheckRedunduntName(0, e.Label, 0);
                        }
                        if (check == true)
                        {
                            ProductLine.pl_name = e.Label;
                            ProductLine.Update();
                        }
                        else
                        {
                            MessageBox.Show("من فضلك غير الإسم لأنه قد تم ادخاله من قبل.", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            e.CancelEdit = true;
                            e.Node.EndEdit(true);
                            treeViewProductLines.SelectedNode = e.Node;
                            treeViewProductLines.Focus();
                            e.Node.BeginEdit();
                            e.Node.Text = treeViewProductLines.SelectedNode.Text;
                        }
                    }
                    else if (e.Label != "" && e.Node.Text != "")
                    {

                        // A valid label clears _labelEditRejected so a later rejection will warn again.
                        _labelEditRejected = false;
                        if (e.Node.Parent != null)
                        {
                            check = CheckRedunduntName(long.Parse(e.Node.Parent.Name), e.Label, 0);
                        }
                        else
                        {
                            check = CheckRedunduntName(0, e.Label, 0);
                        }
                        if (check == true)
                        {
                            ProductLine.pl_name = e.Label;
                            ArrayList trans = new ArrayList();
                            ArrayList transparam = new ArrayList();
                            // The update commands and the log commands go into the same trans and
                            // transparam lists, so DoTransactions saves the new name and its log
                            // together or not at all.
                            ProductLine.UpdateSqlCommands(ref trans, ref transparam);
                            // UpdateProductLineArEnNamesLog also fills messageLog with the text
                            // shown to the user in the success or failure message.
                            UpdateProductLineArEnNamesLog(ProductLine, ref trans, ref transparam, ref messageLog);

                            if (ClsFenmevik.DoTransactions(trans, transparam))
                            {
                                // On success the node shows the trimmed Arabic name from
                                // TxtArName.
                                treeViewProductLines.SelectedNode.Text = TxtArName.Text.Trim();
                                MessageBox.Show(" سوف يتم" + messageLog);
                            }
                            else
                            {
                                MessageBox.Show(" لم يتم " + messageLog, " فشل الحفظ ");
                            }
                        }
                        else
                        {
                            // A repeated name reopens the editor and keeps the node's previous
                            // text.
                            MessageBox.Show("من فضلك غير الإسم لأنه قد تم ادخاله من قبل.", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.CancelEdit = true;
                            e.Node.EndEdit(true);
                            treeViewProductLines.SelectedNode = e.Node;
                            treeViewProductLines.Focus();
                            e.Node.BeginEdit();
                            e.Node.Text = treeViewProductLines.SelectedNode.Text;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ClsFenmevik.LogError(ex);
                    MessageBox.Show("برجاء المحاولة مرة اخرى");
                }
            }
        }


        #endregion

        #region treeViewProductLines  actions
        void treeViewProductLines_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        #endregion

        #region TreeViewItemTypes2  actions
      
        private void txtSearch2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Each change of the text searches treeViewItemTypes from its first root and
                // selects and expands the first node whose text or Tag contains the word; an empty
                // tree makes Nodes[0] throw, which the catch reports.
                string word = txtSearch2.Text;
                TreeNode node = SearchNode(word, this.treeViewItemTypes.Nodes[0]);
                if (node != null)
                {
                    this.treeViewItemTypes.SelectedNode = node;
                    this.treeViewItemTypes.SelectedNode.Expand();
                    this.treeViewItemTypes.Select();
                }
                // Selecting the tree takes focus, so focus is handed back to the search box to let
                // typing continue.
                txtSearch2.Focus();
                txtSearch2.TabIndex = 1;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناءالبحث في أنواع السلع1", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
        #endregion

        #region TreeViewItemTypes3  actions
        private void txtSearch3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string word = txtSearch3.Text;
                // The same search as txtSearch2, run against treeViewItemTypes2.
                TreeNode node = SearchNode(word, this.treeViewItemTypes2.Nodes[0]);
                if (node != null)
                {
                    this.treeViewItemTypes2.SelectedNode = node;
                    this.treeViewItemTypes2.SelectedNode.Expand();
                    this.treeViewItemTypes2.Select();
                }
                txtSearch3.Focus();
                txtSearch3.TabIndex = 1;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناءالبحث في أنواع السلع2", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            String messageLog = "";
            try
            {
                ClsFenmevik.ClsProductLines ProductLine = new ClsFenmevik.ClsProductLines(long.Parse(treeViewProductLines.SelectedNode.Name.ToString()));
                ProductLine.GetRecord();
                ArrayList trans = new ArrayList();
                ArrayList transparam = new ArrayList();
                // A null pl_sec_type means no second item type is set, so there is nothing to
                // remove.
                if (ProductLine.pl_sec_type == null)
                {
                    MessageBox.Show("!! نوع السلع 2 غير موجود بالفعل", "السلع غير موجودة", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                DialogResult result = MessageBox.Show("هل تريد إلغاء إختيار أنواع السلع 2؟", "تأكيد الإلغاء", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                if (result == DialogResult.Yes)
                {
                    // The tree selection and txtSearch3 are cleared before the save runs, and stay
                    // cleared even if it fails.
                    treeViewItemTypes2.SelectedNode = null;
                    txtSearch3.Text = "";
                    // The log commands are built while pl_sec_type still holds the old value; the
                    // update that clears it is queued after them, and both run in one
                    // DoTransactions call.
                    DeleteSecondaryItemTypeLog(ProductLine, ref trans, ref transparam, ref messageLog);
                    ProductLine.pl_sec_type = null;
                    ProductLine.UpdateSqlCommands(ref trans, ref transparam);
                    if (ClsFenmevik.DoTransactions(trans, transparam))
                    {
                        MessageBox.Show("  تم " + messageLog, " إلغاء أنواع السلع2", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(" لم يتم " + messageLog, CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ ولم يتم إلغاء أنواع السلع2", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }


        void DgvAttributesValues_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        { }

        #region search methods
        /// <summary>
        /// دالة البحث عن النود التالي أو السابق للنود المطلوب بداية من النود الفرعي
        /// </summary>
        /// <param name="SearchText"></param>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private TreeNode SearchPrvNode(string SearchText, TreeNode StartNode)
        {
            // Walks back through StartNode and its earlier siblings and matches on lower-cased
            // Text only, without adjustArabicText or Tag. For a non-matching node with children it
            // searches from the last child, but that inner call is SearchNode, which moves forward
            // through siblings.
            TreeNode ResultNode = null;
            while (StartNode != null)
            {
                if (StartNode.Text.ToLower().Contains(SearchText.ToLower()))
                {
                    ResultNode = StartNode;
                    break;
                }
                else
                    if (StartNode.Nodes.Count > 0)
                    {
                        ResultNode = SearchNode(SearchText, StartNode.Nodes[StartNode.Nodes.Count - 1]);
                        if (ResultNode != null)
                            break;
                    }
                StartNode = StartNode.PrevNode;
            }
            return ResultNode;
        }
        #endregion

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Each key release restarts the search from the first root: the match history is
                // replaced, the tree collapses, the name fields and the item-type selections are
                // cleared, and the first match becomes the start of the history.
                string SearchText = ClsGlobal.adjustArabicText(txtSearch.Text);
                NextAndPrevious = new List<TreeNode>();
                TreeNode ResultNode2 = new TreeNode();
                ResultNode2 = SearchNode(SearchText, this.treeViewProductLines.Nodes[0]);
                treeViewProductLines.SelectedNode = null;
                treeViewProductLines.CollapseAll();
                TxtArName.Text = "";
                TxtEnName.Text = "";
                treeViewItemTypes.SelectedNode = null;
                treeViewItemTypes2.SelectedNode = null;
                // The details panel stays disabled until a product line is selected again.
                pnlProductLineDetails.Enabled = false;
                BtnSaveAttributes.Enabled = true;
                btnAdd.Enabled = true;
                gbProductLineName.Enabled = true;

                if (ResultNode2 != null)
                {
                    this.treeViewProductLines.SelectedNode = ResultNode2;
                    NextAndPrevious.Add(ResultNode2);
                    this.treeViewProductLines.SelectedNode.Expand();
                    this.treeViewProductLines.Select();
                }
                txtSearch.Focus();
                txtSearch.TabIndex = 1;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("برجاء محاولة البحث مرة أخرى", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
        /// <summary>
        /// دالة البحث عن النود التالي للنود المطلوب بداية من هذا النود
        /// </summary>
        /// <param name="SearchText"></param>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private TreeNode SearchNode(String SearchText, TreeNode StartNode)
        {
            // Depth-first pre-order search from StartNode through its later siblings: a node
            // matches when its Text, or its Tag if present, after adjustArabicText and
            // lower-casing contains SearchText lower-cased. Otherwise its children are searched
            // before moving to NextNode. It never climbs to a parent's siblings. Example: roots A
            // (children A1, A2) and B; searching "2" from A returns A2 before B is tried.
            TreeNode ResultNode = null;
            while (StartNode != null)
            {
                if (ClsGlobal.adjustArabicText(StartNode.Text.ToLower()).Contains(SearchText.ToLower()) ||
                    (StartNode.Tag != null && ClsGlobal.adjustArabicText(StartNode.Tag.ToString().ToLower()).Contains(SearchText.ToLower())))
                {
                    ResultNode = StartNode;
                    break;
                }
                else
                    if (StartNode.Nodes.Count > 0)
                    {
                        ResultNode = SearchNode(SearchText, StartNode.Nodes[0]);
                        if (ResultNode != null)
                            break;
                    }
                StartNode = StartNode.NextNode;
            }
            return ResultNode;
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {

                // Picks where the next match search starts. When the selected node matches, the
                // search starts just past it: its first child, its next sibling, or the next
                // sibling of its parent or grandparent. When it does not match, the search starts
                // at the node itself, and with nothing selected it starts at the first root.
                string SearchText = ClsGlobal.adjustArabicText(txtSearch.Text);
                TreeNode ResultNode = new TreeNode();
                if (treeViewProductLines.SelectedNode != null)
                {
                    if (ClsGlobal.adjustArabicText(treeViewProductLines.SelectedNode.Text).ToLower().Contains(SearchText.ToLower()) ||
                        (treeViewProductLines.SelectedNode.Tag != null && ClsGlobal.adjustArabicText(treeViewProductLines.SelectedNode.Tag.ToString()).ToLower().Contains(SearchText.ToLower())))
                    {
                        // Because SearchNode only moves down and forward, these branches pick a
                        // parent's or grandparent's NextNode themselves to continue past the end
                        // of a subtree.
                        if (treeViewProductLines.SelectedNode.Nodes.Count > 0)
                        {
                            ResultNode = SearchNode(SearchText, treeViewProductLines.SelectedNode.Nodes[0]);

                            if (ResultNode == null)
                            {
                                if (treeViewProductLines.SelectedNode.NextNode != null || treeViewProductLines.SelectedNode.Parent == null)
                                    ResultNode = treeViewProductLines.SelectedNode.NextNode;
                                else
                                    ResultNode = treeViewProductLines.SelectedNode.Parent.NextNode;
                            }
                        }
                        else
                        {
                            if (treeViewProductLines.SelectedNode.NextNode != null)
                            {
                                ResultNode = SearchNode(SearchText, treeViewProductLines.SelectedNode.NextNode);
                                if (ResultNode == null)
                                {
                                    if (treeViewProductLines.SelectedNode.Parent == null)
                                        ResultNode = treeViewProductLines.SelectedNode.NextNode;
                                    else
                                        if (treeViewProductLines.SelectedNode.Parent.Parent == null)
                                            ResultNode = treeViewProductLines.SelectedNode.Parent.NextNode;
                                        else
                                            ResultNode = treeViewProductLines.SelectedNode.Parent.Parent.NextNode;

                                }

                            }
                            else
                            {
                                if (treeViewProductLines.SelectedNode.Parent != null && treeViewProductLines.SelectedNode.Parent.NextNode != null)
                                {
                                    ResultNode = SearchNode(SearchText, treeViewProductLines.SelectedNode.Parent.NextNode);

                                    if (treeViewProductLines.SelectedNode.Parent == null)
                                        ResultNode = treeViewProductLines.SelectedNode.NextNode;
                                    else
                                        if (treeViewProductLines.SelectedNode.Parent.Parent == null)
                                            ResultNode = treeViewProductLines.SelectedNode.Parent.NextNode;
                                        else
                                            ResultNode = treeViewProductLines.SelectedNode.Parent.NextNode;

                                }
                                else
                                    if (treeViewProductLines.SelectedNode.Parent != null && treeViewProductLines.SelectedNode.Parent.Parent != null)
                                        ResultNode = treeViewProductLines.SelectedNode.Parent.Parent.NextNode;
                                    else
                                        ResultNode = null;
                            }

                        }
                    }
                    else
                        ResultNode = treeViewProductLines.SelectedNode;
                }
                else
                {
                    ResultNode = treeViewProductLines.Nodes[0];
                }
                // A found match is selected, expanded and appended to NextAndPrevious so that
                // btnPrv can step back to it.
                TreeNode ResultNode2 = SearchNode(SearchText, ResultNode);
                if (ResultNode2 != null)
                {
                    this.treeViewProductLines.SelectedNode = ResultNode2;
                    NextAndPrevious.Add(ResultNode2);
                    this.treeViewProductLines.SelectedNode.Expand();
                    this.treeViewProductLines.Select();
                }
                else
                {
                    if (ResultNode != null)
                    {
                        while (ResultNode.NextNode != null)
                        {
                            if (SearchNode(SearchText, ResultNode.NextNode) == null)
                            {
                                ResultNode = ResultNode.NextNode;
                            }
                        }
                        // After the start node's level is exhausted, each later sibling of its
                        // parent is searched in turn, and the first match is selected and
                        // recorded.
                        if (ResultNode.Parent != null)
                        {
                            ResultNode = ResultNode.Parent;
                            while (ResultNode.NextNode != null)
                            {
                                ResultNode2 = SearchNode(SearchText, ResultNode.NextNode);
                                if (ResultNode != null && ResultNode2 != null)
                                {

                                    this.treeViewProductLines.SelectedNode = ResultNode2;
                                    NextAndPrevious.Add(ResultNode2);
                                    this.treeViewProductLines.SelectedNode.Expand();
                                    this.treeViewProductLines.Select();
                                    return;
                                }
                                ResultNode = ResultNode.NextNode;

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ البحث عن الكمة التإلىة المشابهة لكلمة البحث", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
        private void btnPrv_Click(object sender, EventArgs e)
        {
            try
            {
                string SearchText = ClsGlobal.adjustArabicText(txtSearch.Text);
                // NextAndPrevious works as a stack of visited matches: with one entry that node is
                // reselected; with more, the second-to-last is selected and the last is removed.
                // Example: history [A, B, C] selects B and leaves [A, B].
                if (NextAndPrevious.Count != 0)
                {
                    int allNodes = NextAndPrevious.Count;
                    if (allNodes == 1)
                        treeViewProductLines.SelectedNode = NextAndPrevious[allNodes - 1];
                    else
                    {
                        treeViewProductLines.SelectedNode = NextAndPrevious[allNodes - 2];
                        NextAndPrevious.RemoveAt(allNodes - 1);
                    }

                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ البحث عن الكمة السابقة المشابهة لكلمة البحث", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Finds the item-type keyword row whose itkw_sug_itemid equals itkw_id and, if one exists,
        /// appends its delete commands and a log entry to trans and transparam. Nothing is run
        /// here, so the caller decides when the lists are committed. An itkw_id that is not an int
        /// raises FormatException to the caller.
        /// </summary>
        public void delete_item_keyword_record(string itkw_id, ClsFenmevik.ClsProductLines ProductLine, ref ArrayList trans, ref ArrayList transparam, ref string messageLog)
        {
            //كلمات بحث نوع سلعة
            ClsFenmevik.ClsItemtype_keywords suggestionItem = new ClsFenmevik.ClsItemtype_keywords();


            //حذف الكلمة المفتاحية من 
            ClsFenmevik.ClsItemtype_keywords.Functions.GetRecord(ClsFenmevik.ClsItemtype_keywords.Column_Names.itkw_sug_itemid + " = " + String.Format("{0}", int.Parse(itkw_id)), out suggestionItem);
            if (suggestionItem != null)
            {
                suggestionItem.itkw_sug_itemid = int.Parse(itkw_id);
                suggestionItem.DeleteSqlCommands(ref trans, ref transparam);
                DeleteKeyWordSearchLog(ProductLine, suggestionItem, ref trans, ref transparam, ref messageLog);
            }
        }
        /// <summary>
        /// Same as delete_item_keyword_record, for the product-line keyword row whose plkw_sug_plid
        /// equals plkw_id: the delete commands and the log entry are added to the caller's lists
        /// only when the row exists.
        /// </summary>
        public void delete_productline_keyword_record(string plkw_id, ClsFenmevik.ClsProductLines ProductLine, ref ArrayList trans, ref ArrayList transparam, ref string messageLog)
        {
            ClsFenmevik.ClsProducteline_keywords suggestLine = new ClsFenmevik.ClsProducteline_keywords();

            ClsFenmevik.ClsProducteline_keywords.Functions.GetRecord(
                ClsFenmevik.ClsProducteline_keywords.Column_Names.plkw_sug_plid + " = " + String.Format("{0}", int.Parse(plkw_id)), out suggestLine);
            if (suggestLine != null)
            {
                suggestLine.plkw_sug_plid = int.Parse(plkw_id);
                suggestLine.DeleteSqlCommands(ref trans, ref transparam);
                DeleteKeyWordProductSearchLog(ProductLine, suggestLine, ref trans, ref transparam, ref messageLog);
            }

        }

        #endregion
    }
}
