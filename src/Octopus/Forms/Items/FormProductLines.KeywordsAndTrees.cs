/*
 * Handles the search words of product lines and item types in FormProductLines. Each tree node's
 * Name holds the record id, and only nodes at Level 2 have keyword rows.
 * SaveKeyWordsArEnProductLine only queues insert, update or delete commands and their log entries
 * into lists the caller runs as one transaction. The two delete buttons each build and run their
 * own transaction after asking the user, then call a refresh handler to reload the text boxes. The
 * AfterSelect and refresh handlers fill the Arabic and English boxes from the keyword tables and
 * enable or disable them by node level.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    partial class FormProductLines
    {
        /// <summary>
        /// Adds to trans and transparam the commands that store or remove the selected product
        /// line's words. When a Level 2 item type is selected, it does the same for that item type.
        /// Nothing is executed here; messageLog collects the change text from the log helpers.
        /// Nothing is added when no item type is selected or the details panel is disabled.
        /// </summary>
        public void SaveKeyWordsArEnProductLine(System.Collections.ArrayList trans, System.Collections.ArrayList transparam, ref string messageLog)
        {
            if (this.treeViewItemTypes.SelectedNode == null)
                return;
            if (!pnlProductLineDetails.Enabled)
                return;



                // The product line's id comes from its node Name. The record is loaded so the log
                // helpers can describe the change in terms of this product line.
                long prid = int.Parse(treeViewProductLines.SelectedNode.Name.ToString());
                ClsFenmevik.ClsProductLines clsProductLines = new ClsFenmevik.ClsProductLines(prid);
                clsProductLines.GetRecord();


            #region سلعة
            //سلعة
            //اضافة كلمة البحث السلع الى جدول كلمات سلعة
            if (!string.IsNullOrWhiteSpace(txt_word_sug_ar.Text) || !string.IsNullOrWhiteSpace(txt_word_sug_en.Text))
            {
                // At least one word is filled, so the row is built with only the non-blank words
                // assigned, cleaned by toDbString, and with status 1. For example, Arabic filled
                // and English blank assigns only plkw_sug_word_ar.
                ClsFenmevik.ClsProducteline_keywords w_prod_sug = new ClsFenmevik.ClsProducteline_keywords();
                w_prod_sug.plkw_sug_plid = int.Parse(treeViewProductLines.SelectedNode.Name.ToString());
                if (!string.IsNullOrWhiteSpace(txt_word_sug_ar.Text))
                    w_prod_sug.plkw_sug_word_ar = Octopus.Classes.ClsGlobal.toDbString(txt_word_sug_ar.Text);
                if (!string.IsNullOrWhiteSpace(txt_word_sug_en.Text))
                    w_prod_sug.plkw_sug_word_en = Octopus.Classes.ClsGlobal.toDbString(txt_word_sug_en.Text);
                w_prod_sug.plkw_sug_status = 1;

                // Saving product-line words also locks the word boxes of the second item-type
                // tree.
                txt_itemword2_ar.Enabled = false;
                txt_itemtype2_en.Enabled = false;
                //جلب السجل اذا كان موجود قم بتحديثها او اضافه سجل جديد
                ClsFenmevik.ClsProducteline_keywords read_product_sug = new ClsFenmevik.ClsProducteline_keywords();
               
                    // The lookup decides update versus insert. The out value is null when no row
                    // has this product-line id.
                    ClsFenmevik.ClsProducteline_keywords.Functions.GetRecord("[plkw_sug_plid] = " + string.Format("'{0}'", int.Parse(treeViewProductLines.SelectedNode.Name.ToString())), out read_product_sug);
                if (read_product_sug != null)
                {
                    // In both branches the log entry is queued after the row command, so both
                    // commit or fail together when the caller runs the lists.
                    w_prod_sug.UpdateSqlCommands(ref trans, ref transparam);

                    UpdateKeyWordProductLineSearchLog(clsProductLines, w_prod_sug, ref trans, ref transparam, ref messageLog);
                }
                else
                {
                    w_prod_sug.AddSqlCommands(ref trans, ref transparam);
                    UpdateKeyWordProductLineSearchLog(clsProductLines, w_prod_sug, ref trans, ref transparam, ref messageLog);

                }

            }
            else
            {
                // When both words are blank, the product line's keyword row is removed and the
                // removal is logged into the same lists.
                delete_productline_keyword_record(treeViewProductLines.SelectedNode.Name.ToString(), clsProductLines, ref trans, ref transparam, ref messageLog);
            }


            #endregion

            #region نوع سلعة
            // Level counts from 0 at the roots, so item-type words are handled only for nodes two
            // steps down. The other handlers use the same depth.
            if (treeViewItemTypes.SelectedNode.Level == 2)
            {
                //نوع السلع

                //اضافة كلمات البحث إلى جدول كلمات سواجيست
                if (!string.IsNullOrWhiteSpace(txt_ar_worditem.Text) || !string.IsNullOrWhiteSpace(txt_en_wordItem.Text))
                {
                    // Built the same way as the product-line row: only non-blank words are
                    // assigned, and status is 1.
                    ClsFenmevik.ClsItemtype_keywords w_itemty_sug = new ClsFenmevik.ClsItemtype_keywords();
                    w_itemty_sug.itkw_sug_itemid = int.Parse(treeViewItemTypes.SelectedNode.Name.ToString());
                    if (!string.IsNullOrWhiteSpace(txt_ar_worditem.Text))
                        w_itemty_sug.itkw_sug_word_ar = Octopus.Classes.ClsGlobal.toDbString(txt_ar_worditem.Text);
                    if (!string.IsNullOrWhiteSpace(txt_en_wordItem.Text))
                        w_itemty_sug.itkw_sug_word_en = Octopus.Classes.ClsGlobal.toDbString(txt_en_wordItem.Text);
                    w_itemty_sug.itkw_sug_status = 1;

                    //جلب السجل اذا كان موجود قم بتحديثها او اضافه سجل جديد
                    ClsFenmevik.ClsItemtype_keywords read_itemy_sug = new ClsFenmevik.ClsItemtype_keywords();
                   
                        // The item type's row is found by its id taken from the node Name. A null
                        // result means the row gets inserted instead of updated.
                        ClsFenmevik.ClsItemtype_keywords.Functions.GetRecord(" " + ClsFenmevik.ClsItemtype_keywords.Column_Names.itkw_sug_itemid + " = " + string.Format(" '{0}'", int.Parse(treeViewItemTypes.SelectedNode.Name.ToString())), out read_itemy_sug);
                    if (read_itemy_sug != null)
                    {
                        w_itemty_sug.UpdateSqlCommands(ref trans, ref transparam);
                        // The item-type log helper receives only prid, the product-line id, in
                        // both branches.
                        UpdateKeyWordSearchItemTypeLog(prid, ref trans, ref transparam, ref messageLog);

                    }
                    else
                    {
                        w_itemty_sug.AddSqlCommands(ref trans, ref transparam);
                        UpdateKeyWordSearchItemTypeLog(prid, ref trans, ref transparam, ref messageLog);
                    }
                }
                else
                {
                    // When both item-type words are blank, the item type's keyword row is deleted
                    // inside the caller's transaction.
                    delete_item_keyword_record(treeViewItemTypes.SelectedNode.Name.ToString(), clsProductLines, ref trans, ref transparam, ref messageLog);
                }

            }


                #endregion
            }

        /// <summary>
        /// Reloads the selected item type's words from the database. It is also called after a
        /// successful item-type delete to show the result.
        /// </summary>
        private void refresh_itemtype_Click_1(object sender, System.EventArgs e)
        {
            try
            {


                TreeNode selectedNode = treeViewItemTypes.SelectedNode;

                if (selectedNode == null)
                {
                    return;
                }
                // Only Level 2 nodes have a keyword row. Other levels leave the boxes as they are.
                if (treeViewItemTypes.SelectedNode.Level == 2)
                {
                    //نوع السلع
                    ClsFenmevik.ClsItemtype_keywords r_itemty_sug = new ClsFenmevik.ClsItemtype_keywords();
                    ClsFenmevik.ClsItemtype_keywords.Functions.GetRecord(ClsFenmevik.ClsItemtype_keywords.Column_Names.itkw_sug_itemid + " = " + string.Format("'{0}'", int.Parse(treeViewItemTypes.SelectedNode.Name.ToString())), out r_itemty_sug);

                    if (r_itemty_sug != null)
                    {
                        txt_en_wordItem.Text = r_itemty_sug.itkw_sug_word_en;
                        txt_ar_worditem.Text = r_itemty_sug.itkw_sug_word_ar;
                    }
                    else
                    {

                        // With no row, the second tree's boxes are cleared too, so no stale words
                        // are left showing.
                        txt_en_wordItem.Text = string.Empty;
                        txt_ar_worditem.Text = string.Empty;
                        txt_itemword2_ar.Text = string.Empty;
                        txt_itemtype2_en.Text = string.Empty;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء تحديث الشاشة", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Deletes the selected item type's keyword row together with a log entry, in a transaction
        /// of its own, after the user confirms. methodRes is filled by the log helper and ends up
        /// in both the success and the failure message. When no row exists, nothing is shown.
        /// </summary>
        private void btn_del_word_Click(object sender, System.EventArgs e)
        {
            string methodRes = "";
            System.Collections.ArrayList lines_trs = new System.Collections.ArrayList(), trans_param = new System.Collections.ArrayList();
            try
            {

                long prid = int.Parse(treeViewProductLines.SelectedNode.Name.ToString());
                TreeNode selectedNode = treeViewItemTypes.SelectedNode;

                if (selectedNode == null)
                {
                    return;
                }

                //نوع سلعة
                ClsFenmevik.ClsItemtype_keywords itm_sug = new ClsFenmevik.ClsItemtype_keywords();
                // A null out value means the item type has no words, and the handler does nothing
                // more.
                ClsFenmevik.ClsItemtype_keywords.Functions.GetRecord(" " + ClsFenmevik.ClsItemtype_keywords.Column_Names.itkw_sug_itemid + " = " + string.Format("'{0}'", int.Parse(treeViewItemTypes.SelectedNode.Name.ToString())), out itm_sug);

                ClsFenmevik.ClsProductLines clsProductLines = new ClsFenmevik.ClsProductLines(long.Parse(treeViewProductLines.SelectedNode.Name.ToString()));
                clsProductLines.GetRecord();

                if (itm_sug != null)
                {
                    DialogResult rs = MessageBox.Show(" هل انت متاكد من الحذف؟", "سؤال", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    if (rs == DialogResult.OK)
                    {
                        // The words are put in the boxes before the delete. After a successful
                        // commit, the refresh finds no row and empties them.
                        txt_en_wordItem.Text = itm_sug.itkw_sug_word_en;
                        txt_ar_worditem.Text = itm_sug.itkw_sug_word_ar;

                        itm_sug.DeleteSqlCommands(ref lines_trs, ref trans_param);
                        DeleteKeyWordSearchLog(clsProductLines, itm_sug, ref lines_trs, ref trans_param, ref methodRes);

                        // Runs the row delete and the log entry as one transaction. On false,
                        // neither is kept and only the error message appears.
                        if (ClsFenmevik.DoTransactions(lines_trs, trans_param))
                        {


                            // The message ends with methodRes, the text from the log helper.
                            System.Windows.Forms.MessageBox.Show(" تم "+methodRes, "تم المسح", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            //فتح شاشة نوع السلع لعرض التغير
                            refresh_itemtype_Click_1(sender, e);
                            
                        }
                        else
                            System.Windows.Forms.MessageBox.Show(" لم يتم  "+ methodRes, CGlobal.ErrorMessages.Error, MessageBoxButtons.OK,
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else return;
                }


            }
            catch (System.Exception ex)
            {
                ClsFenmevik.LogError(ex);
                // Here the exception text is passed as the caption, unlike the other handlers.
                System.Windows.Forms.MessageBox.Show("حدث خطأ اثناء الحذف", ex.Message);
            }
        }

        /// <summary>
        /// On every selection in the first item-type tree, the word boxes are cleared. Then they
        /// are filled and enabled for Level 2 nodes, and disabled for other levels.
        /// </summary>
        private void treeViewItemTypes_AfterSelect_1(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                txt_ar_worditem.Text = string.Empty;
                txt_en_wordItem.Text = string.Empty;

                //نوع سلعة
                if (treeViewItemTypes.SelectedNode.Level == 2)
                {
                    // Selecting a Level 2 item type here locks the second tree's word boxes.
                    txt_itemword2_ar.Enabled = false;
                    txt_itemtype2_en.Enabled = false;


                    ClsFenmevik.ClsItemtype_keywords r_itemty_sug = new ClsFenmevik.ClsItemtype_keywords();
                    // Looks up the keyword row of the selected item type by the id in its node
                    // Name.
                    ClsFenmevik.ClsItemtype_keywords.Functions.GetRecord(" " + ClsFenmevik.ClsItemtype_keywords.Column_Names.itkw_sug_itemid + " = " + string.Format("'{0}'", int.Parse(treeViewItemTypes.SelectedNode.Name.ToString())), out r_itemty_sug);

                    // Both branches enable the boxes, so a Level 2 item type without words can
                    // still get new ones. Only the text differs.
                    if (r_itemty_sug != null)
                    {
                        txt_ar_worditem.Text = r_itemty_sug.itkw_sug_word_ar;
                        txt_en_wordItem.Text = r_itemty_sug.itkw_sug_word_en;
                        txt_ar_worditem.Enabled = true;
                        txt_en_wordItem.Enabled = true;
                    }
                    else
                    {
                        txt_ar_worditem.Text = string.Empty;
                        txt_en_wordItem.Text = string.Empty;
                        txt_ar_worditem.Enabled = true;
                        txt_en_wordItem.Enabled = true;
                    }
                }
                else
                {
                    txt_ar_worditem.Enabled = false;
                    txt_en_wordItem.Enabled = false;
                }

            }
            catch (System.Exception ex)
            {
                 ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء تحديد نوع السلعة1", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }


        /// <summary>
        /// Deletes the keyword row of the selected Level 2 product line, with a log entry, in its
        /// own transaction after the user confirms. If there is no row, the user is told so.
        /// </summary>
        private void btn_del_prod_Click(object sender, System.EventArgs e)
        {

            


                try
                {
                    string methodRes = "";
                    long prid = int.Parse(treeViewProductLines.SelectedNode.Name.ToString());
                System.Collections.ArrayList lines_trs = new System.Collections.ArrayList(), trans_param = new System.Collections.ArrayList();

                    TreeNode selectedNode = treeViewProductLines.SelectedNode;

                    if (selectedNode == null)
                    {
                        return;
                    }
                    //المنتجات2
                    if (treeViewProductLines.SelectedNode.Level == 2)
                    {
                        // The inner try covers the lookup and the delete. The outer catch handles
                        // errors raised before it.
                        try
                        {
                            //سلع
                            ClsFenmevik.ClsProducteline_keywords p_prod_k = new ClsFenmevik.ClsProducteline_keywords();
                            // The keyword row is found by product-line id. A null out value leads
                            // to the nothing-to-delete message.
                            ClsFenmevik.ClsProducteline_keywords.Functions.GetRecord(ClsFenmevik.ClsProducteline_keywords.Column_Names.plkw_sug_plid + " = " + string.Format("'{0}'", int.Parse(treeViewProductLines.SelectedNode.Name.ToString())), out p_prod_k);

                        ClsFenmevik.ClsProductLines clsProductLines = new ClsFenmevik.ClsProductLines(long.Parse(treeViewProductLines.SelectedNode.Name.ToString()));
                        clsProductLines.GetRecord();


                        if (p_prod_k != null)
                        {
                            DialogResult rs = MessageBox.Show("هل انت متاكد من الحذف", "سؤال ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                if (rs == DialogResult.OK)
                                {
                                    // Shows the words being deleted. The refresh after a
                                    // successful commit finds no row and clears them.
                                    txt_word_sug_ar.Text = p_prod_k.plkw_sug_word_ar;
                                    txt_word_sug_en.Text = p_prod_k.plkw_sug_word_en;

                               
                                        p_prod_k.DeleteSqlCommands(ref lines_trs, ref trans_param);
                                        DeleteKeyWordProductSearchLog(clsProductLines, p_prod_k, ref lines_trs, ref trans_param, ref methodRes);

                                    // The row delete and its log entry commit together or not at
                                    // all.
                                    if (ClsFenmevik.DoTransactions(lines_trs, trans_param))
                                    {

                                        MessageBox.Show("  تم "+ methodRes, "تم الحذف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                            //فتح شاشة المنتجات لعرض التغير
                                            btn_refresh_productline_Click(sender, e);

                                        }
                                        else
                                        MessageBox.Show(" لم يتم " + methodRes, CGlobal.ErrorMessages.Error, MessageBoxButtons.OK,
                                            MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                }
                                else return;
                        }
                        else
                        {
                            // Reached when the product line has no keyword row.
                            MessageBox.Show("لا يوجد كلمات بحث للحذف", "معلومة", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        }
                        catch (System.Exception ex)
                        {
                             // Errors during the lookup or the delete are logged, and the
                             // exception text is shown as the caption.
                             ClsFenmevik.LogError(ex);
                            MessageBox.Show("حدث خطأ أثناء الحذف", ex.Message);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                     // Catches errors raised before the Level check, such as in reading the
                     // selected node.
                     ClsFenmevik.LogError(ex);
                    MessageBox.Show("حدث خطأ أثناء حذف المنتج", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
            }


        






        /// <summary>
        /// Fills the second tree's word boxes from the selected item type's keyword row. At Level 2
        /// it leaves their Enabled state unchanged; for other levels it clears and disables them.
        /// </summary>
        private void treeViewItemTypes2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Cleared first so that a Level 2 node without a row leaves the boxes blank when
                // the handler returns early.
                txt_itemword2_ar.Text = string.Empty;
                txt_itemtype2_en.Text = string.Empty;
                //نوع سلعة
                if (treeViewItemTypes2.SelectedNode.Level == 2)
                {

                    


                    ClsFenmevik.ClsItemtype_keywords r_itemty_sug = new ClsFenmevik.ClsItemtype_keywords();
                    // Same lookup as in the first tree, with the column name written out in
                    // brackets.
                    ClsFenmevik.ClsItemtype_keywords.Functions.GetRecord("[itkw_sug_itemid] = " + string.Format("'{0}'", int.Parse(treeViewItemTypes2.SelectedNode.Name.ToString())), out r_itemty_sug);

                    if (r_itemty_sug != null)
                    {
                        txt_itemword2_ar.Text = r_itemty_sug.itkw_sug_word_ar;
                        txt_itemtype2_en.Text = r_itemty_sug.itkw_sug_word_en;
                    }
                    else
                        return;
                }
                else
                {
                    txt_itemword2_ar.Text = string.Empty;
                    txt_itemtype2_en.Text = string.Empty;
                    txt_itemword2_ar.Enabled = false;
                    txt_itemtype2_en.Enabled = false;
                    return;
                }
            }
            catch (System.Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناءتحديد نوع السلع2 من شجرة أنواع السلع2", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Reloads the selected product line's words from the database, or clears them when no row
        /// exists. It is also called after a successful product-line delete. Nodes at other levels
        /// leave the boxes unchanged.
        /// </summary>
        private void btn_refresh_productline_Click(object sender, System.EventArgs e)
        {
            try
            {


                TreeNode selectedNode = treeViewProductLines.SelectedNode;

                if (selectedNode == null)
                {
                    return;
                }
                //سلع2
                if (treeViewProductLines.SelectedNode.Level == 2)
                {
                    //سلع
                    ClsFenmevik.ClsProducteline_keywords r_prod_sug = new ClsFenmevik.ClsProducteline_keywords();
                    ClsFenmevik.ClsProducteline_keywords.Functions.GetRecord("[plkw_sug_plid] = " + string.Format("'{0}'", int.Parse(treeViewProductLines.SelectedNode.Name.ToString())), out r_prod_sug);
                    if (r_prod_sug != null)
                    {
                        txt_word_sug_ar.Text = r_prod_sug.plkw_sug_word_ar;
                        txt_word_sug_en.Text = r_prod_sug.plkw_sug_word_en;
                    }
                    else
                    {
                        txt_word_sug_ar.Text = string.Empty;
                        txt_word_sug_en.Text = string.Empty;
                    }
                }

            }
            catch (System.Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء الضغط على زر تحديث الشاشة", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Widens the tree's client area to the right edge of the widest newly shown child so long
        /// names fit. For a width of 200 and child edges at 180 and 260, the new width is 260.
        /// Since it starts from the current width, the tree never shrinks, and only direct children
        /// are measured.
        /// </summary>
        private void treeViewItemTypes2_AfterExpand(object sender, TreeViewEventArgs e)
        {
            int width = treeViewItemTypes2.ClientSize.Width;
            if (e.Node.Nodes != null)
            {
                foreach (TreeNode node in e.Node.Nodes)
                {
                    width = Math.Max(width, node.Bounds.Right);
                }
            }
            treeViewItemTypes2.ClientSize = new Size(width, treeViewItemTypes2.ClientSize.Height);
        }

        /// <summary>
        /// With a handler attached, the grid does not show its default error dialog. The empty body
        /// leaves data errors unreported.
        /// </summary>
        private void DgvAttributesValues_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Hides the save button while saving, and finally shows it again even after an error. With
        /// no product line selected and an empty name, only a message appears; otherwise
        /// HoldAttributesAndValues does the saving.
        /// </summary>
        private void ButtonSaveAttributes_Click(object sender, EventArgs e)
        {
            try
            {
                BtnSaveAttributes.Visible = false;
                if (treeViewProductLines.SelectedNode == null && string.IsNullOrEmpty(txtProductLineName.Text))
                {
                    System.Windows.Forms.MessageBox.Show(" تم تحديث الشاشة");
                }
                else
                {
                    HoldAttributesAndValues();
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show(" حدث خطأ أثناء حفظ بيانات الشركة أو المنتج", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            finally { BtnSaveAttributes.Visible = true; }
        }
    }
}
