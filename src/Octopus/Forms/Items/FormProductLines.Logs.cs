/*
 * Builds audit log rows for changes made in the product-line form, and shows the stored history
 * for the selected tree node. Each log method creates a ClsProductlineLogs object, takes its id
 * from CGlobal.GetNextId and stamps the current employee and a product line id. It then composes
 * an Arabic description from the old and new values and passes the row to AddSqlCommands with the
 * caller's ref trans and parameters lists. The same methods append readable text to a ref
 * messageLog string that is shared across a save, and many of them close each entry with a
 * newline, "**" and a newline. Several of the keyword, type and unit methods return early without
 * queuing a row when the old and new values match.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Octopus.Classes;

namespace Octopus.Forms.Items
{
    public partial class FormProductLines : Form
    {
        #region private methods

        /// <summary>
        /// Logs removal of a product line's search keywords. The stored keyword record is looked up
        /// by the id in the tree view's selected node Name, so a node must be selected and its Name
        /// must parse as an int, or int.Parse throws. That record only decides whether a
        /// description is written; the words themselves come from clsProducteline_keywords. When no
        /// record is found, the row is still queued with an empty description and messageLog is
        /// left unchanged.
        /// </summary>
        private void DeleteKeyWordProductSearchLog(ClsFenmevik.ClsProductLines clsProductLine,
            ClsFenmevik.ClsProducteline_keywords clsProducteline_keywords, ref ArrayList trans, ref ArrayList parameters,
            ref string messageLog)
        {
            // These prefixes label the Arabic and English word parts, and each is used only when
            // its word is non-empty.
            var firstText = "  حذف كلمة بحث للمنتج باللغة العربية   ";
            var secondText = "  حذف كلمة بحث للمنتج باللغة الانجليزية   ";
            var plkw = new ClsFenmevik.ClsProducteline_keywords();
            // The filter embeds the id as an N-quoted literal in the column condition, and because
            // this is an out argument the instance created above is always replaced by whatever
            // GetRecord assigns.
            ClsFenmevik.ClsProducteline_keywords.Functions.GetRecord(
                ClsFenmevik.ClsProducteline_keywords.Column_Names.plkw_sug_plid + " = " +
                string.Format("N'{0}'", int.Parse(treeViewProductLines.SelectedNode.Name.ToString())), out plkw);
            // Null words become empty strings, so the IsNullOrEmpty checks below treat null and
            // empty alike.
            var plkw_ar = clsProducteline_keywords.plkw_sug_word_ar == null
                ? ""
                : clsProducteline_keywords.plkw_sug_word_ar;
            var plkw_en = clsProducteline_keywords.plkw_sug_word_en == null
                ? ""
                : clsProducteline_keywords.plkw_sug_word_en;


            //Log
            var productlinelog = new ClsFenmevik.ClsProductlineLogs();
            //ProductLine new key word Id
            productlinelog.pllog_id =
                CGlobal.GetNextId(ClsFenmevik.Table_Names.ProductlineLogs);
            productlinelog.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            productlinelog.pllog_plid = clsProductLine.pl_id;
            productlinelog.pllog_desc = "";
            if (plkw != null)
            {
                if (!string.IsNullOrEmpty(plkw_ar))
                    productlinelog.pllog_desc += firstText +
                                                 " [ " + ClsGlobal.toDbString(plkw_ar.Trim()) + " ] ";
                if (!string.IsNullOrEmpty(plkw_en))
                    productlinelog.pllog_desc += secondText +
                                                 " [ " + ClsGlobal.toDbString(plkw_en.Trim()) + " ] ";

                // The product name suffix is added even when both word parts were skipped.
                productlinelog.pllog_desc += " للمنتج  [ " +
                                             ClsGlobal.toDbString(clsProductLine.pl_name) + " ] ";
                // The entry goes into messageLog first, and the stored description is then
                // replaced by a marker, a newline and the whole messageLog, so the row carries
                // every entry gathered so far in this save. Example: messageLog "A", newline,
                // "**", newline plus new text "B" gives a description of marker, newline, "A",
                // newline, "**", newline, "B"; messageLog then gains a trailing newline, "**" and
                // newline.
                messageLog = messageLog + productlinelog.pllog_desc;
                productlinelog.pllog_desc = " تم " + Environment.NewLine +
                                            messageLog;
                messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;
            }

            // The row is queued even when the description is empty.
            productlinelog.AddSqlCommands(ref trans, ref parameters);
        }

        /// <summary>
        /// Logs a change to a product line's search keywords by comparing the stored record, found
        /// by the plid in clsProducteline_Keywords, with the new words. Stored words pass through
        /// ClsGlobal.toDbString before the comparison, but the new words do not. When both pairs
        /// compare equal with ==, no row is queued and messageLog is untouched. Because == tells
        /// null from empty, a null new word against an empty stored word still counts as a change.
        /// </summary>
        private void UpdateKeyWordProductLineSearchLog(ClsFenmevik.ClsProductLines clsProductLines,
            ClsFenmevik.ClsProducteline_keywords clsProducteline_Keywords, ref ArrayList transaction, ref ArrayList parameters,
            ref string messageLog)
        {
            var existClsProductline_keywords = new ClsFenmevik.ClsProducteline_keywords();
            // The out argument replaces the instance created above with whatever GetRecord
            // assigns.
            ClsFenmevik.ClsProducteline_keywords.Functions.GetRecord(
                ClsFenmevik.ClsProducteline_keywords.Column_Names.plkw_sug_plid + " = " +
                string.Format("N'{0}'", clsProducteline_Keywords.plkw_sug_plid), out existClsProductline_keywords);

            var productlinelogs = new ClsFenmevik.ClsProductlineLogs();
            productlinelogs.pllog_id =
                CGlobal.GetNextId(ClsFenmevik.Table_Names.ProductlineLogs);
            productlinelogs.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            productlinelogs.pllog_plid = clsProductLines.pl_id;
            productlinelogs.pllog_desc = "";

            var newPllSugWordAr = clsProducteline_Keywords.plkw_sug_word_ar;
            var newPllSugWordEn = clsProducteline_Keywords.plkw_sug_word_en;
            var oldPllSugWordEn = string.Empty;
            var oldPllSugWordAr = string.Empty;

            // With no stored record, both old words stay empty.
            if (existClsProductline_keywords != null)
            {
                oldPllSugWordAr =
                    !string.IsNullOrEmpty(existClsProductline_keywords.plkw_sug_word_ar)
                        ? ClsGlobal.toDbString(existClsProductline_keywords.plkw_sug_word_ar)
                        : "";
                oldPllSugWordEn = !string.IsNullOrEmpty(existClsProductline_keywords.plkw_sug_word_en)
                    ? ClsGlobal.toDbString(existClsProductline_keywords.plkw_sug_word_en)
                    : "";
            }

            if (oldPllSugWordAr == newPllSugWordAr && oldPllSugWordEn == newPllSugWordEn)
                return;

            // With a stored record, one of three cases sets the text: Arabic without English,
            // Arabic with English, or English without Arabic. Each case replaces pllog_desc and
            // appends it to messageLog without the "**" separator. When both new words are empty,
            // nothing is added and the row is queued with an empty description.
            if (existClsProductline_keywords != null)
            {
                if (!string.IsNullOrEmpty(newPllSugWordAr))
                {
                    if (string.IsNullOrEmpty(newPllSugWordEn))
                    {
                        productlinelogs.pllog_desc = "  تعديل كلمة بحث باللغة العربية  [ " + newPllSugWordAr.Trim() +
                                                     " ]   تعديل كلمة بحث باللغة الانجليزية   من  [ " +
                                                     oldPllSugWordEn + " ]  الى  [ " + newPllSugWordEn +
                                                     " ]  للمنتج  [ " +
                                                     ClsGlobal.toDbString(clsProductLines.pl_name.Trim()) + " ] ";
                        messageLog = messageLog + productlinelogs.pllog_desc;
                    }

                    if (!string.IsNullOrEmpty(newPllSugWordEn))
                    {
                        productlinelogs.pllog_desc = "  تعديل كلمة بحث باللغة العربية  [ " + newPllSugWordAr.Trim() +
                                                     " ]   إضافة كلمة بحث باللغة الانجليزية   [ " +
                                                     newPllSugWordEn + " ]  للمنتج  [ " +
                                                     ClsGlobal.toDbString(clsProductLines.pl_name.Trim()) + " ] ";
                        messageLog = messageLog + productlinelogs.pllog_desc;
                    }
                }

                if (string.IsNullOrEmpty(newPllSugWordAr))
                {
                    if (!string.IsNullOrEmpty(newPllSugWordEn))
                    {
                        productlinelogs.pllog_desc =
                            " إضافة كلمة بحث باللغة العربية من   [ " + oldPllSugWordAr.Trim() + " ]   الى  [ " +
                            (newPllSugWordAr ?? "").Trim() + " ]   تعديل كلمة بحث باللغة الانجليزية    من  [ " +
                            oldPllSugWordEn + " ]  الى  [ " + newPllSugWordEn + " ]  للمنتج  [ " +
                            ClsGlobal.toDbString(clsProductLines.pl_name.Trim()) + " ] ";
                        messageLog = messageLog + productlinelogs.pllog_desc;
                    }
                }
            }

            // With no stored record, the Arabic and English parts accumulate in pllog_desc.
            // messageLog gets the Arabic part through the description, while the English part is
            // appended on its own. By then pllog_desc also holds the Arabic part, so appending it
            // whole would repeat that text.
            if (existClsProductline_keywords == null && clsProducteline_Keywords != null)
            {
                if (!string.IsNullOrEmpty(newPllSugWordAr))
                {
                    productlinelogs.pllog_desc = productlinelogs.pllog_desc +
                                                 "  إضافة كلمة بحث باللغة العربية    [ " +
                                                 newPllSugWordAr
                                                     .Trim() + " ] ";
                    messageLog = messageLog + productlinelogs.pllog_desc;
                }

                if (!string.IsNullOrEmpty(newPllSugWordEn))
                {
                    productlinelogs.pllog_desc = productlinelogs.pllog_desc +
                                                 "   إضافة كلمة بحث باللغة الانجليزية    [ " +
                                                 newPllSugWordEn.Trim() + " ] ";
                    messageLog = messageLog + "   إضافة كلمة بحث باللغة الانجليزية    [ " +
                                 newPllSugWordEn.Trim() + " ] ";
                }

                // Only messageLog gets the product name. The description then becomes a marker, a
                // newline and the whole accumulated messageLog, as in the delete log, before the
                // separator is added.
                messageLog = messageLog + " للمنتج  [ " +
                             ClsGlobal.toDbString(clsProductLines.pl_name.Trim()) + " ] ";
                productlinelogs.pllog_desc = " تم " +
                                             Environment.NewLine +
                                             messageLog;
                messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;
            }

            // Reached for every changed case, including those that left the description empty.
            productlinelogs.AddSqlCommands(ref transaction, ref parameters);
        }

        /// <summary>
        /// Works like the update log, but the row is filed under the product line id passed in, the
        /// stored words are not run through toDbString, and pllog_desc is not initialized first.
        /// Here messageLog never gets the "**" separator. The description holds only this change,
        /// not the accumulated messageLog.
        /// </summary>
        private void AddKeyWordProductSearchLog(long clsProductLine_Id,
            ClsFenmevik.ClsProducteline_keywords clsProducteline_Keywords, ref ArrayList transaction, ref ArrayList parameters,
            ref string messageLog)
        {
            var existClsProductline_keywords = new ClsFenmevik.ClsProducteline_keywords();
            ClsFenmevik.ClsProducteline_keywords.Functions.GetRecord(
                ClsFenmevik.ClsProducteline_keywords.Column_Names.plkw_sug_plid + " = " +
                string.Format("N'{0}'", clsProducteline_Keywords.plkw_sug_plid), out existClsProductline_keywords);
            var productlinelogs = new ClsFenmevik.ClsProductlineLogs();
            productlinelogs.pllog_id =
                CGlobal.GetNextId(ClsFenmevik.Table_Names.ProductlineLogs);
            productlinelogs.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            productlinelogs.pllog_plid = clsProductLine_Id;


            string newPllSugWordAr = clsProducteline_Keywords.plkw_sug_word_ar;
            string newPllSugWordEn = clsProducteline_Keywords.plkw_sug_word_en;
            var oldPllSugWordEn = string.Empty;
            string oldPllSugWordAr = string.Empty;

            if (existClsProductline_keywords != null)
            {
                oldPllSugWordAr = !string.IsNullOrEmpty(existClsProductline_keywords.plkw_sug_word_ar)
                    ? existClsProductline_keywords.plkw_sug_word_ar
                    : "";
                oldPllSugWordEn = !string.IsNullOrEmpty(existClsProductline_keywords.plkw_sug_word_en)
                    ? existClsProductline_keywords.plkw_sug_word_en
                    : "";
            }

            // Equal pairs mean nothing changed, so no row is queued.
            if (oldPllSugWordAr == newPllSugWordAr && oldPllSugWordEn == newPllSugWordEn)
                return;

            // Uses the same three cases as the update log; each replaces pllog_desc and appends it
            // to messageLog.
            if (existClsProductline_keywords != null)
            {
                if (!string.IsNullOrEmpty(newPllSugWordAr))
                {
                    if (string.IsNullOrEmpty(newPllSugWordEn))
                    {
                        productlinelogs.pllog_desc =
                            " تم تعديل كلمة بحث باللغة العربية  " +
                            ClsGlobal.toDbString(newPllSugWordAr.Trim()) +
                            " تم إضافة كلمة بحث باللغة الانجليزية    من " + ClsGlobal
                                .toDbString(oldPllSugWordEn) + " الى " + ClsGlobal.toDbString(newPllSugWordEn);
                        messageLog = messageLog + productlinelogs.pllog_desc;
                    }

                    if (!string.IsNullOrEmpty(newPllSugWordEn))
                    {
                        productlinelogs.pllog_desc = " تم تعديل كلمة بحث باللغة العربية  " +
                                                     ClsGlobal.toDbString(newPllSugWordAr.Trim()) +
                                                     " تم تعديل كلمة بحث باللغة الانجليزية  " +
                                                     ClsGlobal.toDbString(newPllSugWordEn);
                        messageLog = messageLog + productlinelogs.pllog_desc;
                    }
                }

                if (string.IsNullOrEmpty(newPllSugWordAr))
                {
                    if (!string.IsNullOrEmpty(newPllSugWordEn))
                    {
                        productlinelogs.pllog_desc =
                            " تم إضافة كلمة بحث باللغة العربية من  " +
                            ClsGlobal.toDbString(oldPllSugWordAr.Trim()) + "  الى " +
                            ClsGlobal.toDbString(newPllSugWordAr.Trim()) +
                            " تم تعديل كلمة بحث باللغة الانجليزية    من " +
                            ClsGlobal.toDbString(oldPllSugWordEn) + " الى " + ClsGlobal.toDbString(newPllSugWordEn);
                        messageLog = messageLog + productlinelogs.pllog_desc;
                    }
                }
            }
            else
            {
                // This branch sets text only when newPllSugWordAr is non-empty, and it trims the
                // English word as well.
                if (!string.IsNullOrEmpty(newPllSugWordAr) || !string.IsNullOrEmpty(newPllSugWordAr))
                {
                    productlinelogs.pllog_desc = " تم إضافة كلمة بحث باللغة العربية " +
                                                 ClsGlobal.toDbString(newPllSugWordAr.Trim()) +
                                                 " تم إضافة كلمة بحث باللغة الانجريزية " +
                                                 ClsGlobal.toDbString(newPllSugWordEn.Trim());
                    messageLog = messageLog + productlinelogs.pllog_desc;
                }
            }

            // The row is queued whether or not a description was set.
            productlinelogs.AddSqlCommands(ref transaction, ref parameters);
        }

        /// <summary>
        /// Logs removal of an attribute from a product line. The product line record is loaded by
        /// id for its name, and the attribute title is loaded by its lookup value and title ids.
        /// The product line name goes through toDbString twice: once here and once in the
        /// description.
        /// </summary>
        public void DeleteAttributeLog(long clsProductLineId,
            ClsFenmevik.ClsProductAttributes clsProductAttributes, ref ArrayList transactions,
            ref ArrayList parameters, ref String messageLog)
        {
            var clsProductLine =
                new ClsFenmevik.ClsProductLines(clsProductLineId);
            clsProductLine.GetRecord();
            var attributeTitle = new ClsFenmevik.ClsLookup_values(clsProductAttributes.pa_luv_id,
                clsProductAttributes.pa_title_id);
            attributeTitle.GetRecord();
            var attributeTitleName = attributeTitle.luv_name;
            var productLine = ClsGlobal.toDbString(clsProductLine.pl_name);

            //Log
            var productlinelog = new ClsFenmevik.ClsProductlineLogs();
            productlinelog.pllog_id = CGlobal.GetNextId(ClsFenmevik.Table_Names.ProductlineLogs);
            productlinelog.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            productlinelog.pllog_plid = clsProductLineId;
            productlinelog.pllog_desc = "  حذف المواصفة  [ " +
                                        ClsGlobal.toDbString(attributeTitleName.Trim()) + " ]   للمنتج   [ " +
                                        ClsGlobal.toDbString(productLine) + " ] ";
            // After messageLog gets the entry, the description becomes itself, a marker and the
            // whole messageLog. Example: with an empty messageLog and entry X, the stored text is
            // X, marker, X.
            messageLog = messageLog + productlinelog.pllog_desc;
            productlinelog.pllog_desc = productlinelog.pllog_desc + " تم " +
                                        messageLog;
            // The separator is added after the description was built, so only later entries see
            // it.
            messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;
            productlinelog.AddSqlCommands(ref transactions, ref parameters);
        }

        /// <summary>
        /// Queues a log row for an added attribute and appends the text to messageLog.
        /// </summary>
        public void AddProductAttributesLog(long productLineId, string addAttribute, ref ArrayList transactions,
            ref ArrayList parameters, ref string messageLog)
        {
            //ProductLine
            var clsProductLine =
                new ClsFenmevik.ClsProductLines(productLineId);
            // The product line is loaded only to put its name in the text, and the description
            // holds just this entry rather than the accumulated messageLog.
            clsProductLine.GetRecord();
            //Log
            var productlinelog = new ClsFenmevik.ClsProductlineLogs();
            productlinelog.pllog_id = CGlobal.GetNextId(ClsFenmevik.Table_Names.ProductlineLogs);
            productlinelog.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            productlinelog.pllog_plid = productLineId;
            productlinelog.pllog_desc = "  إضافة المواصفة  [ " +
                                        ClsGlobal.toDbString(addAttribute.Trim()) + " ]  للمنتج  [ " +
                                        ClsGlobal.toDbString(clsProductLine.pl_name.Trim()) + " ] ";
            messageLog = messageLog + productlinelog.pllog_desc;
            messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;

            productlinelog.AddSqlCommands(ref transactions, ref parameters);
        }

        /// <summary>
        /// Logs creation of a product line and returns the result of AddSqlCommands. When pl_parent
        /// has a value, the text also names the parent's name and English name; otherwise that part
        /// is empty. Only the English name goes through toDbString, and an empty English name
        /// leaves an empty bracket pair.
        /// </summary>
        private bool AddNewProductLineLog(ClsFenmevik.ClsProductLines clsProductLine, ref ArrayList trans,
            ref ArrayList parameters, ref string messageLog)
        {
            var clsProductLineName = "  إضافة الشركة أو المنتج  ";
            clsProductLineName = clsProductLineName + "  [ " +
                                 ClsGlobal.toDbString(clsProductLine.pl_name) + " ] ";
            var parentBelow = " أسفل الشركة أو المنتج ";
            ClsFenmevik.ClsProductLines clsParenetOfclsProductLine;

            if (clsProductLine.pl_parent != null)
            {
                clsParenetOfclsProductLine = new ClsFenmevik.ClsProductLines(clsProductLine.pl_parent.Value);
                clsParenetOfclsProductLine.GetRecord();
                var parentNameEng = !string.IsNullOrEmpty(clsParenetOfclsProductLine.pl_EnName)
                    ? ClsGlobal.toDbString(clsParenetOfclsProductLine.pl_EnName)
                    : "";
                parentBelow = parentBelow +
                              " [ " + clsParenetOfclsProductLine.pl_name + " ]  -  [ " +
                              parentNameEng + " ] ";
            }
            else
            {
                parentBelow = string.Empty;
            }

            //Log
            var productlinelog = new ClsFenmevik.ClsProductlineLogs();
            productlinelog.pllog_id =
                CGlobal.GetNextId(ClsFenmevik.Table_Names.ProductlineLogs);
            productlinelog.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            productlinelog.pllog_plid = clsProductLine.pl_id;
            productlinelog.pllog_desc = clsProductLineName + "  " + parentBelow;
            messageLog = messageLog + productlinelog.pllog_desc;
            messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;

            // The boolean from AddSqlCommands is passed straight back to the caller.
            if (productlinelog.AddSqlCommands(ref trans, ref parameters))
                return true;
            return false;
        }

        /// <summary>
        /// Logs a change of the primary item type (isPrimary true) or the secondary one. The stored
        /// product line, loaded by newProductLine.pl_id, supplies the old type and newProductLine
        /// supplies the new one; a null type counts as 0. The number shown in the text is 1 for
        /// primary and 2 for secondary. Returns true both when nothing changed (no row) and when a
        /// row was queued, and false only if the description stayed empty.
        /// </summary>
        private bool AddTreeViewItemPrimarySecondaryTypeLog(ClsFenmevik.ClsProductLines newProductLine, bool isPrimary,
            ref ArrayList trans, ref ArrayList parameters, ref string messageLog)
        {
            //Log for Edit/Add Primary/Secondrary type to productline
            var clsProductLine =
                new ClsFenmevik.ClsProductLines(newProductLine.pl_id);
            clsProductLine.GetRecord();

            //pl_prim_type: Item_Type --> old
            // || pl_sec_type: Item_Type --> old
            long oldType;
            //newProductLine.pl_prim_type: Item_Type --> new
            // || newProductLine.pl_sec_type --> new
            long newType;

            var productLineLog = new ClsFenmevik.ClsProductlineLogs();
            productLineLog.pllog_id =
                CGlobal.GetNextId(ClsFenmevik.Table_Names.ProductlineLogs);
            productLineLog.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            productLineLog.pllog_plid = newProductLine.pl_id;
            var type = 1;

            if (isPrimary)
            {
                type = 1;
                // The nullable id is turned into a long through its string form.
                oldType = (clsProductLine.pl_prim_type == null) ? 0 : long.Parse(clsProductLine.pl_prim_type.ToString());
                newType = newProductLine.pl_prim_type == null ? 0 : long.Parse(newProductLine.pl_prim_type.ToString());
            }
            else
            {
                type = 2;
                oldType = (clsProductLine.pl_sec_type == null) ? 0 : long.Parse(clsProductLine.pl_sec_type.ToString());
                newType = newProductLine.pl_sec_type == null ? 0 : long.Parse(newProductLine.pl_sec_type.ToString());
            }

            // Both item types are loaded even when an id is 0, before the case is chosen.
            var oldItemType = new ClsFenmevik.ClsItem_Type(oldType);
            var newItemType = new ClsFenmevik.ClsItem_Type(newType);

            oldItemType.GetRecord();
            newItemType.GetRecord();


            // A change away from a set type, including a change to 0, gives the edit text; a
            // change from 0 to a set type gives the add text; equal ids end early. Example: with
            // isPrimary true, a stored pl_prim_type of null and a new value of 7 give oldType 0
            // and newType 7, so the add text is written.
            if (oldType != newType && oldType != 0)
            {
                productLineLog.pllog_desc = "  تعديل نوع السلعة  [ " +
                                            type.ToString() + " ]  من   [ " +
                                            ClsGlobal.toDbString(oldItemType.type.Trim()) + " ]  الى  [ "
                                            + ClsGlobal.toDbString(newItemType.type.Trim()) + " ]  للمنتج  [ " +
                                            ClsGlobal.toDbString(newProductLine.pl_name) + " ] ";
                messageLog = messageLog + productLineLog.pllog_desc;
                messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;
            }
            else if (oldType == 0 && newType != 0)
            {
                productLineLog.pllog_desc = "  إضافة نوع السلعة   [ " + type.ToString() + " ] " +
                                            ClsGlobal.toDbString(newItemType.type) + " ]  للمنتج  [ " +
                                            ClsGlobal.toDbString(newProductLine.pl_name) + " ] ";
                messageLog = messageLog + productLineLog.pllog_desc;
                messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;
            }
            else if (oldType == newType)
            {
                return true;
            }


            if (!string.IsNullOrEmpty(productLineLog.pllog_desc))
            {
                productLineLog.AddSqlCommands(ref trans, ref parameters);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Logs deletion of a product line. With a parent node, the row is filed under the parent's
        /// id parsed from its Name, and the text names the parent node's text, the optional
        /// deletedAttValues and the result of collectLevel2plLogs. Without a parent node, the row
        /// is filed under the deleted line's own id. The two branches close messageLog differently:
        /// the parent branch adds only "**" and a newline, the other a newline, "**" and a newline.
        /// </summary>
        private void DeleteChildProductLogs(ClsFenmevik.ClsProductLines deletedClsProductLine,
            TreeNode parentNode, ref ArrayList trans, ref ArrayList parameters, ref string messageLog, string deletedAttValues = null)
        {
            var productlinelog = new ClsFenmevik.ClsProductlineLogs();
            productlinelog.pllog_id =
                CGlobal.GetNextId(ClsFenmevik.Table_Names.ProductlineLogs);
            productlinelog.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            if (parentNode != null)
            {
                productlinelog.pllog_plid = long.Parse(parentNode.Name.ToString());
                var clevel = collectLevel2plLogs(deletedClsProductLine, parentNode);
                //Collect Logs
                productlinelog.pllog_desc = "  حذف المنتج  [ " +
                                            ClsGlobal.toDbString(deletedClsProductLine.pl_name) + " ] اسفل المنتج  [ " +
                                            ClsGlobal.toDbString(parentNode.Text) + " ]  ** "+ClsGlobal.toDbString(deletedAttValues)
                                            + Environment.NewLine + ClsGlobal.toDbString(clevel);
                messageLog = messageLog + productlinelog.pllog_desc;
                messageLog = messageLog + "**" + Environment.NewLine;
            }
            else if (parentNode == null)
            {
                productlinelog.pllog_plid = deletedClsProductLine.pl_id;

                // parentNode is null here, and the result of collectLevel2plLogs is appended
                // without toDbString.
                var clevel = collectLevel2plLogs(deletedClsProductLine, parentNode);
                productlinelog.pllog_desc = "  حذف المنتج  [ " +
                                            ClsGlobal.toDbString(deletedClsProductLine.pl_name) + " ] " +
                                            Environment.NewLine + clevel;
                messageLog = messageLog + productlinelog.pllog_desc;
                messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;
            }

            productlinelog.AddSqlCommands(ref trans, ref parameters);
        }

        /// <summary>
        /// Logs removal of the secondary item type. pl_sec_type is parsed through its string form
        /// to load the item type, so it must hold a value that parses as a long. The text and the
        /// messageLog entry are written only when that string is non-empty, but the row is queued
        /// either way.
        /// </summary>
        private void DeleteSecondaryItemTypeLog(ClsFenmevik.ClsProductLines clsProductLineToDeleteItemType2, ref ArrayList trans,
            ref ArrayList param, ref string messageLog)
        {
            var itemType = new ClsFenmevik.ClsItem_Type(long.Parse(clsProductLineToDeleteItemType2.pl_sec_type.ToString()));
            itemType.GetRecord();
            var productlinelog = new ClsFenmevik.ClsProductlineLogs();
            productlinelog.pllog_id = CGlobal.GetNextId(ClsFenmevik.Table_Names.ProductlineLogs);
            productlinelog.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            productlinelog.pllog_plid = clsProductLineToDeleteItemType2.pl_id;

            var itemTypeToDelete = clsProductLineToDeleteItemType2.pl_sec_type.ToString() == null
                ? ""
                : clsProductLineToDeleteItemType2.pl_sec_type.ToString();
            if (!string.IsNullOrEmpty(itemTypeToDelete))
            {
                productlinelog.pllog_desc = "  حذف نوع السلعة 2  [ " +
                                            ClsGlobal.toDbString(itemType.type) + " ]  للمنتج  [ " +
                                            ClsGlobal.toDbString(clsProductLineToDeleteItemType2.pl_name) + " ] ";
                messageLog = messageLog + productlinelog.pllog_desc;
                messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;
            }

            productlinelog.AddSqlCommands(ref trans, ref param);
        }

        /// <summary>
        /// Logs a change to the unit-of-measure value and unit. GetRecord is called on
        /// oldProductLine before its fields are read. Null values and null unit ids count as 0. A
        /// unit name reads "name / desc" from the UnitOfMeasure lookup, or "0" when no unit is set.
        /// </summary>
        private void UoMLog(ClsFenmevik.ClsProductLines oldProductLine, ClsFenmevik.ClsProductLines newProductLine,
            ref ArrayList transactions, ref ArrayList parameters, ref string messageLog)
        {
            var productlinelog = new ClsFenmevik.ClsProductlineLogs();
            productlinelog.pllog_id = CGlobal.GetNextId(ClsFenmevik.Table_Names.ProductlineLogs);

            oldProductLine.GetRecord();


            var oldMeasureValue = oldProductLine.pl_uom_value == null ? 0 : oldProductLine.pl_uom_value;
            var oldMeasureUnitValue =
                oldProductLine.pl_uom_luv_id == null ? 0 : oldProductLine.pl_uom_luv_id.Value;
            var oldMeasureUnitName = "0";
            if (oldMeasureUnitValue != 0)
            {
                var oldMeasureUnit = new ClsFenmevik.ClsLookup_values(oldMeasureUnitValue,
                    (long) ClsGlobal.LookUpTitles.UnitOfMeasure);
                oldMeasureUnit.GetRecord();
                oldMeasureUnitName = oldMeasureUnit.luv_name + " / " + oldMeasureUnit.luv_desc;
            }


            var newMeasureValue = newProductLine.pl_uom_value == null ? 0 : newProductLine.pl_uom_value;
            var newMeasureUnitValue =
                newProductLine.pl_uom_luv_id == null ? 0 : newProductLine.pl_uom_luv_id.Value;
            var newMeasureUnitName = "0";
            if (newMeasureUnitValue != 0)
            {
                var newMeasureUnit = new ClsFenmevik.ClsLookup_values(newMeasureUnitValue,
                    (long) ClsGlobal.LookUpTitles.UnitOfMeasure);
                newMeasureUnit.GetRecord();
                newMeasureUnitName = newMeasureUnit.luv_name + " / " + newMeasureUnit.luv_desc;
            }

            productlinelog.pllog_emp_id =
                ClsGlobal.SharedData.currentEmployee.emp_id;
            productlinelog.pllog_plid = newProductLine.pl_id;

            // When both the value and the unit are unchanged, no row is queued and messageLog gets
            // no text.
            if (oldMeasureValue == newMeasureValue && oldMeasureUnitValue == newMeasureUnitValue)
                return;

            // Five cases are checked: both new fields cleared, only the unit changed, only the
            // value changed, both changed from set old values, and both added from zero. Example:
            // old value 5 with unit 3 and new value 10 with unit 3 take the value-only branch.
            // Other mixes, such as an old value of 0 with a set unit and both fields changed,
            // match none. Then pllog_desc stays unset, messageLog still gets the separator and the
            // row is still queued.
            if (newMeasureValue == 0 && newMeasureUnitValue == 0)
            {
                productlinelog.pllog_desc = "  مسح قيمة قياس   [ " + oldMeasureValue.ToString() +
                                            " ]   ومسح وحدة قياس   [ " + oldMeasureUnitName +
                                            " ]  للمنتج  [ " + ClsGlobal.toDbString(newProductLine.pl_name) + " ] ";
            }
            else if (oldMeasureValue == newMeasureValue && oldMeasureUnitValue != newMeasureUnitValue)
            {
                productlinelog.pllog_desc = "  تعديل وحدة القياس من   [ " +
                                            oldMeasureUnitName +
                                            " ]  إلى  [ " +
                                            newMeasureUnitName + " ]  للمنتج  [ " +
                                            ClsGlobal.toDbString(newProductLine.pl_name) + " ] ";
            }
            else if ((oldMeasureValue != newMeasureValue &&
                      oldMeasureUnitValue == newMeasureUnitValue))
            {
                productlinelog.pllog_desc = "  تعديل قيمة القياس من   [ " + oldMeasureValue.ToString() +
                                            " ]  إلى  [ " +
                                            newMeasureValue.ToString() + " ]  للمنتج  [ " +
                                            ClsGlobal.toDbString(newProductLine.pl_name) + " ] ";
            }
            else if (oldMeasureValue != newMeasureValue && oldMeasureUnitValue != newMeasureUnitValue &&
                     oldMeasureUnitValue != 0 && oldMeasureValue != 0)
            {
                productlinelog.pllog_desc = "  تعديل قيمة القياس من   [ " + oldMeasureValue.ToString() +
                                            " ]  إلى  [ " +
                                            newMeasureValue.ToString() +
                                            " ]  وتعديل وحدة القياس من  [ " + oldMeasureUnitName +
                                            " ]  إلى  [ " +
                                            newMeasureUnitName + " ]  للمنتج  [ " +
                                            ClsGlobal.toDbString(newProductLine.pl_name) + " ] ";
            }
            else if (oldMeasureUnitValue == 0 && newMeasureUnitValue != 0 &&
                     oldMeasureValue == 0 && newMeasureValue != 0)
            {
                productlinelog.pllog_desc = "  إضافة قيمة قياس وهي  [ " + newMeasureValue.ToString() +
                                            " ]   وإضافة وحدة قياس وهي  [ " + newMeasureUnitName +
                                            " ]  إلى  للمنتج  [ " +
                                            ClsGlobal.toDbString(newProductLine.pl_name) + " ] ";
            }

            messageLog = messageLog + productlinelog.pllog_desc;
            messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;

            productlinelog.AddSqlCommands(ref transactions, ref parameters);
        }


        #endregion

        #region events

        /// <summary>
        /// Opens the change history for the selected tree node, whose Name holds the product line
        /// id. With no selection or an empty Name, an error box is shown. Otherwise
        /// FormProductLinelogs is shown modally for that id. Any exception, including a Name that
        /// does not parse as a long, is logged through ClsFenmevik.LogError and reported with a
        /// warning box.
        /// </summary>
        private void ShowProductLineLogs_Click(object sender, EventArgs e)
        {
            try
            {
                var index = treeViewProductLines.SelectedNode == null
                    ? ""
                    : treeViewProductLines.SelectedNode.Name.ToString();
                if (index == "")
                {
                    MessageBox.Show(@"  من فضلك اختر منتج / شركة", @"خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }

                new FormProductLinelogs(long.Parse(index)).ShowDialog();
            }
            catch (Exception exception)
            {
                ClsFenmevik.LogError(exception);
                MessageBox.Show(@"حدث خطأ أثناء عرض تغييرات هذه الشركة / المنتج", CGlobal.ErrorMessages.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        #endregion
    }
}
