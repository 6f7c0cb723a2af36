/*
 * Builds product line changes as SQL commands and log text, and keeps the product line tree and
 * its edit panels in step with the selected node. The save helpers load or create ClsProductLines
 * records, set names, parent, item types, unit of measure or review status, and append commands to
 * the shared transaction and parameter ArrayLists. Each change also adds a matching log entry and
 * grows the messageLog string. None of these methods run the lists; they only append to them. Tree
 * node Name holds the product line id as text, and the node's Level (0, 1 or 2) decides which
 * panels enableDisableControls enables. The node's Checked state is compared with the stored
 * review row to decide review writes and logs.
 */
using static ClsFenmevik;
using GenericGUI;
using Octopus.Classes;
using Octopus.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Octopus.Forms.Items
{
    public partial class FormProductLines : Form
    {
        #region History

        /// <summary>
        /// Adds a log entry only when the review state changes. The stored ClsProductlines_reviews
        /// row for this product line id is compared with the selected node's Checked. No row and
        /// checked gives a "reviewed" entry; no row and unchecked adds nothing; a row whose status
        /// equals Checked returns with nothing added; a false row now checked gives the reviewed
        /// text; a true row now unchecked gives the cancel text. It reads the stored row, so the
        /// comparison is against the state before the caller's lists run.
        /// </summary>
        private void ProductLinesReviewedLogs(ClsProductLines oldProductLine, ref ArrayList transactions, ref ArrayList parameters, ref string messageLog)
        {

            string actionText = " الشركة / المنتج ";
            // Null or empty names become "" so the Trim calls in the descriptions never see null;
            // other names go through ClsGlobal.toDbString.
            string ArName = string.IsNullOrEmpty(oldProductLine.pl_name) ? "" : ClsGlobal.toDbString(oldProductLine.pl_name);
            string EnName = string.IsNullOrEmpty(oldProductLine.pl_EnName) ? "" : ClsGlobal.toDbString(oldProductLine.pl_EnName);
            ClsFenmevik.ClsProductlineLogs itemTypeLog = new ClsProductlineLogs();
            // The log row gets its id from the product line log table's next id and records the
            // current employee and the product line id.
            itemTypeLog.pllog_id = CGlobal.GetNextId(ClsFenmevik.Table_Names.ProductlineLogs);
            itemTypeLog.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            itemTypeLog.pllog_plid = oldProductLine.pl_id;

            var reviewedpl = new ClsProductlines_reviews();
            // A null reviewedpl after this lookup means no review row exists for this id, which
            // picks the first branch below.
            ClsProductlines_reviews.Functions.GetRecord(string.Format(" rpl_id = {0}", oldProductLine.pl_id), out reviewedpl);
            if (reviewedpl == null)//لم تتم المراجعة مسبقا
            {

                // With no selected node, the null-conditional yields false, so nothing is logged.
                if (treeViewProductLines.SelectedNode?.Checked ?? false)
                {
                    itemTypeLog.pllog_desc = actionText + " [ " + ArName.Trim() + " ]  [ " + EnName.Trim() + " ]  تمت مراجعته ";
                    itemTypeLog.AddSqlCommands(ref transactions, ref parameters);
                    messageLog += itemTypeLog.pllog_desc;
                    messageLog += Environment.NewLine + "***************************" + Environment.NewLine;
                }

            }
            else
            {
                // Stored status equal to the checkbox means no change, so transactions, parameters
                // and messageLog are left as they were.
                if (reviewedpl.rpl_status == treeViewProductLines.SelectedNode.Checked)
                    return;//لا يتم التغيير
                else
                {
                    // Because the statuses differ here, exactly one of this condition and the next
                    // one holds, so pllog_desc is always set before the log command is appended.
                    if(treeViewProductLines.SelectedNode.Checked && !reviewedpl.rpl_status)
                    {
                        itemTypeLog.pllog_desc = actionText + " [ " + ArName.Trim() + " ]  [ " + EnName.Trim() + " ]  تمت مراجعته ";
                    }
                    if(!treeViewProductLines.SelectedNode.Checked && reviewedpl.rpl_status)
                    {
                        // actionText is replaced for the cancel case, and this description ends
                        // after the two bracketed names with no trailing phrase.
                        actionText = "إلغاء مراجعة الشركة / المنتج";
                        itemTypeLog.pllog_desc = actionText + " [ " + ArName.Trim() + " ]  [ " + EnName.Trim() + " ] ";
                    }

                    itemTypeLog.AddSqlCommands(ref transactions, ref parameters);
                    messageLog += itemTypeLog.pllog_desc;
                    messageLog += Environment.NewLine + "***************************" + Environment.NewLine;
                }



            }
        }

        #endregion

        #region FunctionToDoThisTask

        /// <summary>
        /// Returns true when the item type has both a parent and a grandparent. The query joins the
        /// type to its parent and that parent's parent, so a row comes back only when both links
        /// resolve. Example: type 30 under 20 under 10 gives a row and true; a type whose parent
        /// has no parent gives no row and false. A type deeper than the third level also has a
        /// parent and grandparent and returns true.
        /// </summary>
        private bool IsItemTypeExistInLevel3(long commingItemTypeId)
        {
            DataTable dtTemp = new DataTable();
            string sqlStatment = string.Format(@"select t3.* from Item_Type as t3 
                                inner join Item_Type as t2 on t2.type_id = t3.Type_Parent and t3.type_id = {0}
                                inner join Item_Type as t1 on t1.type_id = t2.Type_Parent ", commingItemTypeId);
            // ReadData hands back the table through its out parameter, replacing the empty one
            // created above; the row count alone decides the result.
            sqlEngine.ReadData(sqlStatment, out dtTemp);
            if (dtTemp.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the product line's primary or secondary item type from a tree node id and appends
        /// the update and its log. long.Parse throws on a non-numeric node id. When the type cannot
        /// be loaded, or fails the level check, a message box is shown and false is returned with
        /// nothing added to the lists. Returns true only after the update and log commands are
        /// appended.
        /// </summary>
        private bool saveItemTypeToProductLine(string treeNodeId, bool isPrimary, ClsProductLines clsProductLine, ref ArrayList transaction, ref ArrayList commandParameter, ref string messageLog)
        {
            long selectedItemTypeIdInTreeView = long.Parse(treeNodeId);

            ClsItem_Type clsItemType = new ClsItem_Type(selectedItemTypeIdInTreeView);
            clsItemType.GetRecord();
            // Both names empty after GetRecord is treated as no record found and reported as a
            // server connection error.
            if ((string.IsNullOrEmpty(clsItemType.type) && string.IsNullOrEmpty(clsItemType.type_EnName)))//not found
            {
                MessageBox.Show("..خطأ في الاتصال بالسيرفر");
                return false;
            }
            // levelNumber comes from ClsGlobal.LevelsTypeIsert (First for primary, Second for
            // secondary) and is used only in the warning text below.
            int levelNumber = 0;
            if (!isPrimary)
            {
                levelNumber = (int)ClsGlobal.LevelsTypeIsert.Second;
            }
            if (isPrimary)
            {
                levelNumber = (int)ClsGlobal.LevelsTypeIsert.First;
            }

            if (IsItemTypeExistInLevel3(selectedItemTypeIdInTreeView))
            {
                if (!isPrimary)//secondary
                {
                    // Each call sets only one of pl_sec_type and pl_prim_type; the other keeps
                    // whatever value the passed object already holds when the update command is
                    // built.
                    clsProductLine.pl_sec_type = clsItemType.type_id;
                }
                if (isPrimary)//primary
                {
                    clsProductLine.pl_prim_type = clsItemType.type_id;
                }
                clsProductLine.UpdateSqlCommands(ref transaction, ref commandParameter);

                // The log is appended after the update, in the same lists, so both are carried by
                // the same batch.
                AddTreeViewItemPrimarySecondaryTypeLog(clsProductLine, isPrimary, ref transaction, ref commandParameter, ref messageLog);

                return true;
            }
            else
            {
                MessageBox.Show(string.Format("يجب إختيار نوع من المستوى الثالث فقط فى أنواع السلع {0}", levelNumber), "تحذير", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return false;
            }
        }

        /// <summary>
        /// Reloads the selected product line, overwrites both names from TxtArName and TxtEnName,
        /// and appends the update and its log. The ArrayLists are references, so commands appended
        /// through the local ref parameters reach the caller's lists as long as the callees append
        /// rather than replace them.
        /// </summary>
        private void SaveProductLineArEnNames(ArrayList transactions, ArrayList Parameters, ref string messageLog)
        {
            try
            {
                // The node Name is the product line id. A null selection or non-numeric Name
                // throws into the catch, which logs and asks the user to save again. Commands
                // appended before a later throw stay in the lists.
                ClsProductLines currentNode = new ClsProductLines(Convert.ToInt64(treeViewProductLines.SelectedNode.Name.ToString()));
                currentNode.GetRecord();
                // Names go through toDbString and are then trimmed, so the stored names carry no
                // leading or trailing spaces.
                currentNode.pl_name = ClsGlobal.toDbString(TxtArName.Text).Trim();
                currentNode.pl_EnName = ClsGlobal.toDbString(TxtEnName.Text).Trim();
                currentNode.UpdateSqlCommands(ref transactions, ref Parameters);
                UpdateProductLineArEnNamesLog(currentNode, ref transactions, ref Parameters, ref messageLog);
                treeViewProductLines.Focus();
            }
            catch (Exception exc)
            {
                ClsFenmevik.LogError(exc);
                MessageBox.Show("برجاء محاولة حفظ الإسم بالعربي /الإنجليزي مرة أخرى");
            }
        }

        #endregion FunctionToDoThisTask


        #region FunctionsToUseInfunction

        /// <summary>
        /// Fills a new product line from the form and appends its insert and log. The name passes
        /// through toDbString and then GUI.MakeSafeSql. The id comes from the product lines table's
        /// next id and is returned through newProductLineId. When an item type is selected in
        /// treeViewItemTypes it becomes the primary type; otherwise pl_prim_type keeps the value
        /// already on the object.
        /// </summary>
        private void InsertProductLine(ClsFenmevik.ClsProductLines productLine, ArrayList transaction, ArrayList parameters, ref string messageLog, out long newProductLineId)
        {
            productLine.pl_name = GUI.MakeSafeSql(ClsGlobal.toDbString(txtProductLineName.Text));
            productLine.pl_id = CGlobal.GetNextId(ClsFenmevik.Table_Names.productLines);

            newProductLineId = productLine.pl_id; // use to save attr_vlaues as foreign key 

            //save item_type
            if (treeViewItemTypes.SelectedNode != null)
            {
                // The item type is reloaded from its node id, and type_id from the loaded record
                // is stored rather than the parsed id.
                ClsFenmevik.ClsItem_Type itemtype = new ClsItem_Type(Convert.ToInt64(treeViewItemTypes.SelectedNode.Name.ToString()));
                itemtype.GetRecord();
                productLine.pl_prim_type = itemtype.type_id;
            }
            productLine.AddSqlCommands(ref transaction, ref parameters);

            AddNewProductLineLog(productLine, ref transaction, ref parameters, ref messageLog);
        }


        /// <summary>
        /// Creates a product line under the selected tree node, or at the top level when nothing is
        /// selected, through InsertProductLine. Example: a selected node named "15" gives pl_parent
        /// 15; no selection gives pl_parent null. newProductLineId stays 0 when an exception is
        /// caught, so a zero result means no insert was prepared.
        /// </summary>
        private void SaveProductLineName(ArrayList transaction, ArrayList parameters,
            ref string messageLog, out long newProductLineId)
        {
            newProductLineId = 0;

            try
            {
                ClsFenmevik.ClsProductLines productLine = new ClsFenmevik.ClsProductLines();
                productLine.GetRecord();

                if (treeViewProductLines.SelectedNode != null)
                {
                    // The parent id is the selected node's Name; a non-numeric Name throws into
                    // the catch below.
                    productLine.pl_parent = Convert.ToInt64(treeViewProductLines.SelectedNode.Name);

                    InsertProductLine(productLine, transaction, parameters, ref messageLog, out newProductLineId);

                }
                else if (treeViewProductLines.SelectedNode == null)
                {
                    productLine.pl_parent = null;

                    InsertProductLine(productLine, transaction, parameters, ref messageLog, out newProductLineId);
                }

            }
            catch (Exception ex)
            {

                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء حفظ اسم الشركة /المنتج ", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Moves the tree selection after an insert or a removal. With insert, it selects the child
        /// whose key is the id under the current selection, or the top-level node with that key.
        /// Without insert, it selects that node's Parent. Example: selection "15" and id 42 with
        /// insert selects node "42" under "15". The string indexer returns null for a missing key,
        /// so a missing node clears the selection on insert, or throws into the catch otherwise.
        /// </summary>
        private void selectNewAddedProductLineInTree(long currentProductLineId, bool insert)
        {
            ClsFenmevik.ClsProductLines productline = new ClsFenmevik.ClsProductLines(currentProductLineId);
            productline.GetRecord();
            try
            {
                if (treeViewProductLines.SelectedNode != null)
                {
                    if (insert)
                        treeViewProductLines.SelectedNode = treeViewProductLines.SelectedNode.Nodes[currentProductLineId.ToString()];
                    else
                        treeViewProductLines.SelectedNode = treeViewProductLines.SelectedNode.Nodes[currentProductLineId.ToString()].Parent;
                }
                else
                {
                    if (insert)
                        treeViewProductLines.SelectedNode = treeViewProductLines.Nodes[currentProductLineId.ToString()];
                    else
                        treeViewProductLines.SelectedNode = treeViewProductLines.Nodes[currentProductLineId.ToString()].Parent;
                }


                treeViewProductLines.Focus();
            }
            catch (Exception)
            {
                ClsFenmevik.LogError("حدث خطأ في إضافة الاسم للtreeviewProductLine");
                MessageBox.Show("حدث خطأ في إضافة الاسم للtreeviewProductLine.");
            }
        }

        /// <summary>
        /// Adds a node for a saved product line under the selected node, or at the top level when
        /// nothing is selected, and returns it through treeNode. The node key is the id string,
        /// which lets selectNewAddedProductLineInTree find it by id afterwards. productLineId
        /// simply echoes the id passed in. treeNode is null when adding fails.
        /// </summary>
        private void addNewProductLineTotreeViewProductLines(long currentProductLineId, out TreeNode treeNode, out long productLineId)
        {
            ClsFenmevik.ClsProductLines productline = new ClsFenmevik.ClsProductLines(currentProductLineId);
            productline.GetRecord();
            productLineId = currentProductLineId;
            try
            {


                if (treeViewProductLines.SelectedNode != null)
                {
                    // The text shown comes from the reloaded record's pl_name, so the line must
                    // already be stored for a real name to appear.
                    treeNode = treeViewProductLines.SelectedNode.Nodes.Add(currentProductLineId.ToString(), ClsGlobal.toDbString(productline.pl_name));
                }
                else
                {
                    treeNode = treeViewProductLines.Nodes.Add(currentProductLineId.ToString(), ClsGlobal.toDbString(productline.pl_name));
                }
                treeViewProductLines.Focus();


            }
            catch (Exception)
            {
                treeNode = null;
                ClsFenmevik.LogError("حدث خطأ في إضافة الاسم للtreeviewProductLine");
                MessageBox.Show("حدث خطأ في إضافة الاسم للtreeviewProductLine.");
            }
        }

        /// <summary>
        /// With insert, sets the selected node's Name, which is its lookup key, to the product
        /// line's name; without insert, selects the parent of the node keyed by the id.
        /// </summary>
        private void SelectAddedNodeFromTreeProductLine(long currentProductLineId, bool insert)
        {
            ClsFenmevik.ClsProductLines productline = new ClsFenmevik.ClsProductLines(currentProductLineId);
            productline.GetRecord();
            if (treeViewProductLines.SelectedNode != null)
            {
                if (insert)
                    treeViewProductLines.SelectedNode.Name = ClsGlobal.toDbString(productline.pl_name);
                else
                    treeViewProductLines.SelectedNode = treeViewProductLines.SelectedNode.Nodes[currentProductLineId.ToString()].Parent;
            }
            else
            {
                if (insert)
                    treeViewProductLines.SelectedNode.Name = ClsGlobal.toDbString(productline.pl_name);
                else
                    treeViewProductLines.SelectedNode = treeViewProductLines.Nodes[currentProductLineId.ToString()].Parent;
            }
            treeViewProductLines.Focus();
        }

        /// <summary>
        /// Shows the stored name on the selected node. The record is re-read, so this reflects the
        /// new name only after the update commands have been executed.
        /// </summary>
        private void changeArNameInTreeViewProductLine(long currentProductLineId)
        {
            ClsFenmevik.ClsProductLines productline = new ClsFenmevik.ClsProductLines(currentProductLineId);
            productline.GetRecord();//to get the actual info
            treeViewProductLines.SelectedNode.Text = productline.pl_name.Trim();
        }

        #endregion FunctionsToUseInfunction

        #region  visibale Tab

        /// <summary>
        /// Clears every tree selection and returns the form to top-level add mode.
        /// </summary>
        private void btnCleareTreeViewProductLine_Click(object sender, EventArgs e)
        {
            enableDisableControls(null);
        }

        /// <summary>
        /// Sets which controls are usable for the given tree node. Null resets everything to adding
        /// a top-level line. Levels 0 and 1 allow adding a child and renaming. Level 2 blocks
        /// adding children and enables renaming, keywords, unit of measure and the details panel.
        /// For other levels only the review date label below is updated. The attribute grid is
        /// emptied first in every case.
        /// </summary>
        private void enableDisableControls(TreeNode treeNodes = null)
        {
            try
            {
                // Mono leaves the current cell only after it has removed the columns, and keeps the
                // rows with the removed columns' cells.
                DgvAttributesValues.CurrentCell = null;
                DgvAttributesValues.Columns.Clear();
                DgvAttributesValues.Rows.Clear();
                // With no node, the rename group, keywords and details panel are disabled and
                // their fields cleared, and both item type trees are collapsed and deselected.
                if (treeNodes == null)//remove all nodes selection
                {

                    gbProductLineName.Text = "إضافة الشركة/المنتج فى المستوي الأول  ";
                    gbProductLineName.Enabled = true;
                    txtProductLineName.Enabled = true;
                    txtProductLineName.Clear();

                    gbProductLineArandEnName.Enabled = false;
                    gbProductLineArandEnName.Text = " لم يتم اختيار منتج/شركة لتعديل اسمها عربي/انجليزي";
                    TxtArName.Text = "";
                    TxtEnName.Text = "";
                    BtnSaveAttributes.Enabled = true;
                    btnAdd.Enabled = true;

                    treeViewProductLines.SelectedNode = null;
                    treeViewProductLines.CollapseAll();

                    treeViewItemTypes.CollapseAll();
                    treeViewItemTypes.SelectedNode = null;

                    treeViewItemTypes2.CollapseAll();
                    treeViewItemTypes2.SelectedNode = null;

                    gbSearchKeyWordsForProductLine.Enabled = false;
                    ClearKeyWords();

                    lblChooseCellFirstInDGV.Text = "";
                    DgvAttributesValues.DataSource = null;
                    FillCblAttributes();

                    pnlProductLineDetails.Enabled = false;
                    txtProductLineUoM.Clear();
                    comBoxProductLineUoM.SelectedIndex = -1;
                    cbMakeCellForOffer.Checked = false;
                    cbMakeCellForOffer.Enabled = false;
                    lblLastReviewedDate.Text = "تاريخ المراجعة : ";
                    btn_addbrandimage.Enabled = false;
                }
                else
                {
                   
                    // Levels 0 and 1 share the rest of this block; only the group titles and the
                    // brand image button differ between them.
                    if (treeNodes.Level == 0 || treeNodes.Level == 1)
                    {
                        //--------------------------Selectnodeenable
                        if (treeNodes.Level == 0)
                        {
                            gbProductLineName.Text = "إضافة الشركة/المنتج فى المستوي الثاني تحت " + treeNodes.Text;
                            gbProductLineArandEnName.Text = "تعديل اسم  (عربي/انجليزي)ل شركة /منتج " + treeNodes.Text;
                            lblChooseCellFirstInDGV.Text = "";

                            btn_addbrandimage.Enabled = false;
                        }
                        if (treeNodes.Level == 1)
                        {
                            gbProductLineName.Text = "إضافة الشركة/المنتج فى المستوي الثالث تحت   " + treeNodes.Text;
                            gbProductLineArandEnName.Text = "تعديل اسم  (عربي/انجليزي)ل شركة /منتج " + treeNodes.Text;
                            lblChooseCellFirstInDGV.Text = "";
                            // The brand image button is enabled only at level 1. Its tooltip
                            // reports whether a brand image row exists for the tree's selected
                            // node, not for the treeNodes argument, so callers should pass the
                            // selected node.
                            btn_addbrandimage.Enabled = true;
                            ClsBrandsImage brandimg = new ClsBrandsImage();
                            ClsBrandsImage.Functions.GetRecord(string.Format("br_img_pl_id  = {0}", long.Parse(treeViewProductLines.SelectedNode.Name)), out brandimg);
                            if (brandimg == null)
                            {
                                toolTip1.SetToolTip(btn_addbrandimage, "بدون صورة");
                            }
                            else
                            {
                                toolTip1.SetToolTip(btn_addbrandimage, "يوجد صورة");
                            }
                        }

                        gbProductLineName.Enabled = true;
                        txtProductLineName.Enabled = true;
                        txtProductLineName.Clear();

                        gbSearchKeyWordsForProductLine.Enabled = false;
                        TxtArName.Enabled = true;
                        TxtEnName.Enabled = true;
                        gbProductLineArandEnName.Enabled = true;

                        treeViewItemTypes.CollapseAll();
                        treeViewItemTypes.SelectedNode = null;

                        treeViewItemTypes2.CollapseAll();
                        treeViewItemTypes2.SelectedNode = null;

                        ClearKeyWords();
                        DgvAttributesValues.DataSource = null;
                        FillCblAttributes();
                        txtProductLineUoM.Clear();
                        comBoxProductLineUoM.SelectedIndex = -1;
                        cbMakeCellForOffer.Checked = false;
                        cbMakeCellForOffer.Enabled = false;

                    }
                    else if (treeNodes.Level == 2)
                    {
                        gbProductLineName.Text = "لا يمكنك إضافة الشركة/المنتج تحت  " + treeNodes.Text;
                        gbProductLineName.Enabled = false;
                        txtProductLineName.Enabled = false;
                        txtProductLineName.Clear();
                        gbProductLineArandEnName.Enabled = true;
                        gbProductLineArandEnName.Text = "تعديل اسم  (عربي/انجليزي)ل شركة /منتج " + treeNodes.Text;
                        TxtArName.Enabled = true;
                        TxtEnName.Enabled = true;

                        pnlProductLineDetails.Enabled = true;

                        // The second pair of keyword text boxes stays disabled even though the
                        // keyword group is enabled.
                        txt_itemword2_ar.Enabled = false;
                        txt_itemtype2_en.Enabled = false;
                        gbSearchKeyWordsForProductLine.Enabled = true;

                        lblChooseCellFirstInDGV.Text = "يجب اختيار الخلية أولا للتعديل أو المسح";

                        // The unit combo is refilled only here, where the details panel is
                        // enabled.
                        fillcomBoxProductLineUoM();
                        cbMakeCellForOffer.Enabled = true;
                        cbMakeCellForOffer.Checked = false;

                        treeViewItemTypes.Enabled = true;
                        treeViewItemTypes2.Enabled = true;

                        btn_addbrandimage.Enabled = false;
                    }

                    // The review date label is updated for any non-null node. TryParse leaves
                    // reviewedId at 0 for a non-numeric Name, so the lookup then uses rpl_id = 0.
                    var reviewedpl = new ClsProductlines_reviews();
                    long reviewedId;
                    long.TryParse(treeNodes.Name, out reviewedId);
                    ClsProductlines_reviews.Functions.GetRecord(" rpl_id = " + reviewedId.ToString(), out reviewedpl);
                    if (reviewedpl == null)
                        lblLastReviewedDate.Text = "تاريخ المراجعة : ";
                    else
                        lblLastReviewedDate.Text = "تاريخ المراجعة : " + reviewedpl.rpl_date.ToString(CGlobal.DateTimeFormat);

                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء تفعيل بعض الحقول وعدم تفعيل بعضها", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Refills both item type trees from the same source, one used for the primary type and one
        /// for the secondary type.
        /// </summary>
        private void ReloadTreeViewItemType()
        {
            ClsGlobal.Functions.FillTreeViewItemType(treeViewItemTypes, false);
            ClsGlobal.Functions.FillTreeViewItemType(treeViewItemTypes2, false);
        }

        #endregion

        #region UnitOFMeasurement

        /// <summary>
        /// Stores the unit of measure from the form on newProductLine and appends the update and
        /// its log. productline is the stored state before the change and goes to UoMLog as the old
        /// value. Empty text counts as 0, and no combo value counts as 0. Both zero clears the
        /// value, unit id and title id to null. Otherwise all three are set. Example: "2.5" with
        /// unit 7 stores 2.5 and 7; "" with the placeholder (id 0) stores nulls; "" with unit 7
        /// stores 0 and 7.
        /// </summary>
        private void SaveUoMProductLine(ClsProductLines newProductLine, ref ArrayList transactions, ref ArrayList parameters, ref string messageLog)
        {
            ClsFenmevik.ClsProductLines productline = new ClsFenmevik.ClsProductLines(newProductLine.pl_id);
            productline.GetRecord();
            decimal uom= decimal.Parse(txtProductLineUoM.Text == "" ? "0" : txtProductLineUoM.Text);
            int uomtypeid = int.Parse(comBoxProductLineUoM.SelectedValue == null ? 0.ToString() : comBoxProductLineUoM.SelectedValue == null ? 0.ToString() : comBoxProductLineUoM.SelectedValue.ToString());
            if (uom == 0 && uomtypeid == 0)
            {
                newProductLine.pl_uom_value = null;
                newProductLine.pl_uom_luv_id = null;
                newProductLine.pl_uom_luv_title_id = null;
            }
            else
            {
                newProductLine.pl_uom_value = uom;
                newProductLine.pl_uom_luv_id = uomtypeid;
                newProductLine.pl_uom_luv_title_id = (int)ClsGlobal.LookUpTitles.UnitOfMeasure;
            }
            newProductLine.UpdateSqlCommands(ref transactions, ref parameters);
            UoMLog(productline, newProductLine, ref transactions, ref parameters, ref messageLog);
        }

        /// <summary>
        /// Binds the unit combo to the unit-of-measure lookup values, with a placeholder of id 0
        /// inserted first. That id 0 is what SaveUoMProductLine reads as "no unit".
        /// </summary>
        private void fillcomBoxProductLineUoM()
        {
            try
            {
                ArrayList lkup;
                ClsFenmevik.ClsLookup_values.Functions.GetRecords(string.Format(" luv_title_id = {0} ", (int)ClsGlobal.LookUpTitles.UnitOfMeasure), out lkup);
                var dsUoM = lkup.Cast<ClsFenmevik.ClsLookup_values>().ToList();
                ClsFenmevik.ClsLookup_values LookupValues = new ClsFenmevik.ClsLookup_values();
                LookupValues.luv_id = 0;
                LookupValues.luv_name = " ---اخـتــر ---";
                dsUoM.Insert(0, LookupValues);
                comBoxProductLineUoM.DataSource = dsUoM;
                comBoxProductLineUoM.DisplayMember = ClsFenmevik.ClsLookup_values.Column_Names.luv_name;
                comBoxProductLineUoM.ValueMember = ClsFenmevik.ClsLookup_values.Column_Names.luv_id;
            }
            catch (Exception e)
            {
                ClsFenmevik.LogError(e);
                MessageBox.Show("حدث خطأ أثناء ملئ بيانات وحدة قياس المنتج", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Typed characters other than control keys, digits and a single '.' are dropped by setting
        /// Handled. Example: with "12." already in the box, another '.' is rejected.
        /// </summary>
        private void txtProductLineMoU_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar == '.')))
                {
                    e.Handled = true;
                }
                // only allow one decimal point
                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                {
                    e.Handled = true;
                }
            }
            catch (Exception et)
            {
                ClsFenmevik.LogError(et);
                MessageBox.Show("حدث خطأ أثناء تحديث وحدة قياس المنتج", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Fills a grid combo column with unit-of-measure lookups, excluding the piece unit, each
        /// displayed as "name / description". A TotalSelected entry is added first, ahead of the
        /// rows from the query. Display and value bind to the view model's Value and Id properties.
        /// </summary>
        private void fillgvAttributesAndValuesComboBoxColumnMoU(DataGridViewComboBoxColumn gvUoMComboBox)
        {

            List<GridViewComboBoxViewModel> gridViewComboBoxViewModel = new List<GridViewComboBoxViewModel>();
            DataTable dt = new DataTable();
            // GetHashCode on an int-based enum returns its underlying value, so the query compares
            // against the enum ids.
            string qsry = string.Format(" select luv_id, luv_name+' / '+luv_desc as 'Unit' from lookup_values where luv_title_id = {0} and luv_id <> {1}", ClsGlobal.LookUpTitles.UnitOfMeasure.GetHashCode(), ClsGlobal.UnitOfMeasurement.piece.GetHashCode());
            sqlEngine.ReadData(qsry, out dt);

            gridViewComboBoxViewModel.Add(new GridViewComboBoxViewModel(TotalSelected: true));

            foreach (DataRow dr in dt.Rows)
            {
                GridViewComboBoxViewModel comboBoxModel = new GridViewComboBoxViewModel(TotalSelected: false);

                comboBoxModel.Value = dr["Unit"].ToString();
                comboBoxModel.Id = int.Parse(dr["luv_id"].ToString());
                gridViewComboBoxViewModel.Add(comboBoxModel);
            }
            gvUoMComboBox.DataSource = gridViewComboBoxViewModel;
            gvUoMComboBox.DisplayMember = "Value";
            gvUoMComboBox.ValueMember = "Id";

        }

        #endregion

        #region ProductLinesReviewed


        /// <summary>
        /// Writes the selected line's review status. With no stored row, a checked node inserts one
        /// with the current time and the checked status, and an unchecked node writes nothing. With
        /// a stored row, date and status are always updated, even when the status is unchanged.
        /// ProductLinesReviewedLogs reads the same row, and these commands leave that row unchanged
        /// until the caller's lists are executed.
        /// </summary>
        private void ProductLinesReviewed(ClsProductLines selectedPlNode, ref ArrayList transactions, ref ArrayList parameters)
        {
            var reviewedpl = new ClsProductlines_reviews();
            ClsProductlines_reviews.Functions.GetRecord(string.Format(" rpl_id = {0}", selectedPlNode.pl_id), out reviewedpl);
            if (reviewedpl == null)//لم تتم المراجعة مسبقا
            {
                if (treeViewProductLines.SelectedNode?.Checked ?? false)
                {
                    reviewedpl = new ClsProductlines_reviews()
                    {
                        rpl_id = selectedPlNode.pl_id,
                        rpl_date = DateTime.Now,
                        rpl_status = treeViewProductLines.SelectedNode.Checked
                    };
                    reviewedpl.AddSqlCommands(ref transactions, ref parameters);
                }
            }
            else//تم المراجعة
            {

                reviewedpl.rpl_date = DateTime.Now;
                reviewedpl.rpl_status = treeViewProductLines.SelectedNode.Checked;
                reviewedpl.UpdateSqlCommands(ref transactions, ref parameters);
            }
        }

        #endregion ProductLinesReviewed



        #region  DataGridViewAttributes

        /// <summary>
        /// Gives combo cells of the added row a default when they are empty, using the Id of a new
        /// TotalSelected entry. That is the same kind of entry
        /// fillgvAttributesAndValuesComboBoxColumnMoU places first in the column's data source.
        /// Only the row at e.RowIndex is visited.
        /// </summary>
        private void DgvAttributesValues_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                DataGridViewRow theRow = DgvAttributesValues.Rows[e.RowIndex];
                foreach (DataGridViewCell theCell in theRow.Cells)
                {
                    if (theCell is DataGridViewComboBoxCell)
                    {
                        if (((DataGridViewComboBoxCell)theCell).Value == null)
                        {

                            ((DataGridViewComboBoxCell)theCell).Value = new GridViewComboBoxViewModel(TotalSelected: true).Id;
                        }
                    }
                }
            }
            catch (Exception et)
            {
                ClsFenmevik.LogError(et);
                MessageBox.Show("حدث خطأ أثناءإضافة صف في مربع تحديد قيم المواصفات", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Applies the same empty-cell default to existing rows when a combo column is added. Rows
        /// whose cell count does not yet reach the new column's index are skipped.
        /// </summary>
        private void DgvAttributesValues_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                if (e.Column is DataGridViewComboBoxColumn)
                {
                    foreach (DataGridViewRow row in DgvAttributesValues.Rows)
                    {
                        // Mono raises ColumnAdded before the rows have the new column's cell.
                        if (row.Cells.Count <= e.Column.Index)
                            continue;
                        DataGridViewCell cell = row.Cells[e.Column.Index];
                        if (((DataGridViewComboBoxCell)cell).Value == null)
                        {
                           
                            ((DataGridViewComboBoxCell)cell).Value = new GridViewComboBoxViewModel(TotalSelected: true).Id;
                        }
                    }
                }
            }
            catch (Exception et)
            {
                ClsFenmevik.LogError(et);
                MessageBox.Show("حدث خطأ أثناء إضافة عمود في مربع تحديد قيم المواصفات", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        #endregion

        #region UIControlState

        /// <summary>
        /// Marks or unmarks an attribute value pair for editing. Columns come in pairs: the
        /// selected cell must be in an even column, which is the Arabic cell, and its right
        /// neighbour is coloured with it. A plain pair turns DeepSkyBlue, a SpringGreen pair stays
        /// SpringGreen, and a DeepSkyBlue pair is cleared. Example: clicking once on column 2
        /// colours columns 2 and 3 DeepSkyBlue, and clicking again clears them. An odd column or a
        /// null value leaves checkColor true, which shows the choose-Arabic-cell warning.
        /// </summary>
        private void btnEditValue_Click(object sender, EventArgs e)
        {
            bool checkColor = true;
            try
            {
                // With no selected cell, indexing SelectedCells throws into the catch, which logs
                // the error and shows a message.
                var selectedCell = DgvAttributesValues.SelectedCells[0];
                if ((selectedCell.ColumnIndex % 2) == 0)
                {
                    if (selectedCell != null)
                    {
                        var LeftCell = DgvAttributesValues.Rows[selectedCell.RowIndex].Cells[selectedCell.ColumnIndex];
                        // An even column with no column to its right makes this index throw, which
                        // also lands in the catch.
                        var RightCell = DgvAttributesValues.Rows[selectedCell.RowIndex].Cells[selectedCell.ColumnIndex + 1];

                        if (LeftCell.Value != null)
                        {
                            // The offer marker text is removed before the emptiness check, so a
                            // cell holding only the marker counts as empty and gets the
                            // data-required warning.
                            var cellArabicValue = LeftCell.Value == null ? "" : LeftCell.Value.ToString().Contains(offer) ? LeftCell.Value.ToString().Replace(offer, "") : LeftCell.Value.ToString();

                            if (!string.IsNullOrEmpty(cellArabicValue))
                            {
                                if (LeftCell.Style.BackColor != Color.DeepSkyBlue && LeftCell.Style.BackColor != Color.SpringGreen)
                                {
                                    LeftCell.Style.BackColor = Color.DeepSkyBlue;
                                    RightCell.Style.BackColor = Color.DeepSkyBlue;
                                }
                                else if (LeftCell.Style.BackColor == Color.SpringGreen)
                                {
                                    LeftCell.Style.BackColor = Color.SpringGreen;
                                    RightCell.Style.BackColor = Color.SpringGreen;
                                }
                                else
                                {
                                    LeftCell.Style.BackColor = Color.Empty;
                                    RightCell.Style.BackColor = Color.Empty;
                                }


                                checkColor = false;
                                return;
                            }
                            else
                            {
                                MessageBox.Show(@"  يجب أن تتكون الخانة العربية بها بيانات للتعديل ", "تحذير", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                                return;
                            }
                        }
                    }
                }
                
                if (checkColor)
                {
                    MessageBox.Show(@"  يجب اختيار الخانة العربية للتعديل بها ", "تحذير", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ في تحديد الخلية للتعديل");
            }
        }

        #endregion
    }
}
