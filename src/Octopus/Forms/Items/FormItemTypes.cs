/*
 * Loads the item types into a tree, shows the selected type's names and lets the user add, rename
 * or delete a type. Handlers read the selected node's Name as the type id and call AddItemType,
 * RenameItemType or DeleteItemType. Each of those trims the names, checks them with IsValidName,
 * queues its SQL commands in two parallel ArrayLists, appends a log entry through AddItemTypeLog
 * and passes both lists to ClsFenmevik.DoTransactions. The methods return false with a message
 * instead of throwing, and the handlers show it. After an add or delete the tree is rebuilt
 * through RefreshForm.
 */
using static ClsFenmevik;
using Octopus.Classes;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// The item types screen (Items module); FormParent shows it first. The tree holds the item
    /// types (Item_Type) under their parents; a type is added under the selected node (at the top
    /// level when none is selected), renamed or deleted, each change with its ItemTypeLogs entry in
    /// one transaction.
    /// </summary>
    public partial class FormItemTypes : Form
    {
        public FormItemTypes()
        {
            InitializeComponent();
            new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.Items, ClsGlobal.Dictionary.ItemTypes, false);
        }

        /// <summary>
        /// The tree is filled on Load, not in the constructor.
        /// </summary>
        private void FormItemTypes_Load(object sender, EventArgs e)
        {
            RefreshForm();
        }

        /// <summary>
        /// Fills the tree again and clears the selection and the name boxes.
        /// </summary>
        public void RefreshForm()
        {
            try
            {
                ClsGlobal.Functions.FillTreeViewItemType(treeViewItemTypes, false);
                // Clearing the selection after the refill leaves the name boxes empty and makes
                // the next add go to the top level until a node is picked.
                treeViewItemTypes.SelectedNode = null;
                txtArName.Text = string.Empty;
                txtEnName.Text = string.Empty;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormItemTypes.RefreshForm()");
                MessageBox.Show("حدث خطا اثناء تحميل أنواع السلع", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Fires for both user and programmatic selection, including SelectNode after an add, so
        /// the name boxes always follow the selected node.
        /// </summary>
        private void treeViewItemTypes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The node Name holds the type id. A Name that does not parse throws and ends in
                // the catch below, leaving the boxes as they were.
                ClsItem_Type itemType = new ClsItem_Type(long.Parse(e.Node.Name));
                itemType.GetRecord();
                txtArName.Text = itemType.type;
                txtEnName.Text = itemType.type_EnName;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormItemTypes.treeViewItemTypes_AfterSelect");
                MessageBox.Show("حدث خطا اثناء تحميل نوع السلعة", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // With no node selected, parentId stays null and the new type is created at the top
            // level.
            long? parentId = null;
            if (treeViewItemTypes.SelectedNode != null)
                parentId = long.Parse(treeViewItemTypes.SelectedNode.Name);
            long newId;
            string message;
            if (AddItemType(parentId, txtArName.Text, txtEnName.Text, out newId, out message))
            {
                MessageBox.Show(" تم " + message, "تم الحفظ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                // The rebuild clears the selection, so SelectNode runs after it to select the new
                // type and load its names. A following add then goes under that new type.
                RefreshForm();
                SelectNode(newId);
            }
            else
            {
                MessageBox.Show(message, CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            // Rename needs a selected node because the type id comes from its Name.
            if (treeViewItemTypes.SelectedNode == null)
            {
                MessageBox.Show("من فضلك إختر نوع السلعة", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            long typeId = long.Parse(treeViewItemTypes.SelectedNode.Name);
            string message;
            if (RenameItemType(typeId, txtArName.Text, txtEnName.Text, out message))
            {
                // On success only the node's text is updated, without rebuilding the tree, so the
                // selection and expanded branches stay as they are. The text is the trimmed Arabic
                // name, as saved.
                treeViewItemTypes.SelectedNode.Text = txtArName.Text.Trim();
                MessageBox.Show(" تم " + message, "تم الحفظ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(message, CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (treeViewItemTypes.SelectedNode == null)
            {
                MessageBox.Show("من فضلك إختر نوع السلعة لكى يتم حذفه.", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            long typeId = long.Parse(treeViewItemTypes.SelectedNode.Name);
            DialogResult y = MessageBox.Show(" سوف يتم حذف نوع السلعة [ " + treeViewItemTypes.SelectedNode.Text + " ] ", "هل انت متاكد من الحذف",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            // Anything but OK, including closing the dialog, cancels the delete.
            if (y != DialogResult.OK)
                return;
            string message;
            if (DeleteItemType(typeId, out message))
            {
                MessageBox.Show(" تم " + message, "تم المسح", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                RefreshForm();
            }
            else
            {
                MessageBox.Show(message, CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshForm();
        }

        /// <summary>
        /// Adds an item type under parentId (null: top level) with its log entry. False, with the
        /// reason in message, when the Arabic name is empty, a sibling has the same name or the
        /// transaction fails.
        /// </summary>
        public bool AddItemType(long? parentId, string arName, string enName, out long newId, out string message)
        {
            // Set before the try so that every return path, including the catch, has assigned the
            // out value.
            newId = 0;
            try
            {
                // Null becomes empty and both names are trimmed before validation, so "  X " and
                // "X" count as the same name.
                arName = arName == null ? "" : arName.Trim();
                enName = enName == null ? "" : enName.Trim();
                if (!IsValidName(parentId, arName, enName, 0, out message))
                    return false;

                ArrayList trans = new ArrayList();
                ArrayList transparam = new ArrayList();
                // The id is taken before the insert so the log entry below can refer to it within
                // the same batch.
                ClsItem_Type itemType = new ClsItem_Type(CGlobal.GetNextId(Table_Names.Item_Type));
                itemType.type = arName;
                // An empty English name is left unset on the new record, whereas RenameItemType
                // writes null for it.
                if (enName != "")
                    itemType.type_EnName = enName;
                if (parentId != null)
                    itemType.Type_Parent = parentId;
                itemType.AddSqlCommands(ref trans, ref transparam);

                // The same text is stored in the log and returned to the caller. The click handler
                // prefixes it on success, and the failure branch prefixes it here.
                message = " إضافة نوع السلعة [ " + arName + " ] / [ " + enName + " ] ";
                AddItemTypeLog(itemType.type_id, message, ref trans, ref transparam);

                if (!ClsFenmevik.DoTransactions(trans, transparam))
                {
                    message = " لم يتم " + message;
                    return false;
                }
                // newId stays 0 unless the transaction succeeded.
                newId = itemType.type_id;
                return true;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormItemTypes.AddItemType");
                message = "حدث خطأ أثناء إضافة نوع السلعة";
                return false;
            }
        }

        /// <summary>
        /// Renames an item type (Arabic and English names) with its log entry. False, with the
        /// reason in message, when the Arabic name is empty, a sibling has the same name or the
        /// transaction fails.
        /// </summary>
        public bool RenameItemType(long typeId, string arName, string enName, out string message)
        {
            try
            {
                arName = arName == null ? "" : arName.Trim();
                enName = enName == null ? "" : enName.Trim();
                ClsItem_Type itemType = new ClsItem_Type(typeId);
                // The record is read first so the name check runs among this type's own siblings
                // (its Type_Parent), and so the old names are available for the log.
                itemType.GetRecord();
                // currentId is typeId here, so the type does not clash with itself when only one
                // of its names changes.
                if (!IsValidName(itemType.Type_Parent, arName, enName, typeId, out message))
                    return false;

                // Null stored names are treated as empty, so a type with no English name and an
                // empty English box counts as unchanged.
                string oldArName = itemType.type ?? "";
                string oldEnName = itemType.type_EnName ?? "";
                // A rename that changes neither name returns false with a message and writes
                // nothing.
                if (oldArName == arName && oldEnName == enName)
                {
                    message = "لم يتغير اسم نوع السلعة";
                    return false;
                }

                ArrayList trans = new ArrayList();
                ArrayList transparam = new ArrayList();
                itemType.type = arName;
                // An empty English name is stored as null.
                itemType.type_EnName = enName == "" ? null : enName;
                itemType.UpdateSqlCommands(ref trans, ref transparam);

                message = " تعديل اسم نوع السلعة من [ " + oldArName + " ] / [ " + oldEnName + " ]  الى   [ " + arName + " ] / [ " + enName + " ] ";
                AddItemTypeLog(typeId, message, ref trans, ref transparam);

                if (!ClsFenmevik.DoTransactions(trans, transparam))
                {
                    message = " لم يتم " + message;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormItemTypes.RenameItemType");
                message = "حدث خطأ أثناء تعديل اسم نوع السلعة";
                return false;
            }
        }

        /// <summary>
        /// Deletes an item type with its search keywords (itemtype_keywords) and a log entry.
        /// Refused when it has sub-types or a company / product (productLines) uses it.
        /// </summary>
        public bool DeleteItemType(long typeId, out string message)
        {
            try
            {
                ClsItem_Type itemType = new ClsItem_Type(typeId);
                // The record is read before the checks so its names can go into the log message.
                itemType.GetRecord();

                // Deleting is refused while any type has this one as Type_Parent, so children are
                // never left without their parent.
                if (ParameterizedQuery.Read("select type_id from Item_Type where Type_Parent = @type_id",
                        new SqlParameter("@type_id", typeId)).Rows.Count > 0)
                {
                    message = CGlobal.ErrorMessages.TypeParent;
                    return false;
                }
                // A product line blocks the delete if it uses this type as either its primary or
                // its secondary type. Only the first match is named in the message.
                DataTable productLines = ParameterizedQuery.Read("select pl_name from productLines where pl_prim_type = @type_id or pl_sec_type = @type_id",
                        new SqlParameter("@type_id", typeId));
                if (productLines.Rows.Count > 0)
                {
                    message = "لا يمكن حذف هذا النوع لأنه مستخدم في الشركة / المنتج [ " + productLines.Rows[0]["pl_name"] + " ] ";
                    return false;
                }

                ArrayList trans = new ArrayList();
                ArrayList transparam = new ArrayList();
                // The type's keyword rows are queued before the type row itself, and the log entry
                // last.
                new ClsItemtype_keywords(typeId).DeleteSqlCommands(ref trans, ref transparam);
                itemType.DeleteSqlCommands(ref trans, ref transparam);

                message = " حذف نوع السلعة [ " + itemType.type + " ] / [ " + itemType.type_EnName + " ] ";
                AddItemTypeLog(typeId, message, ref trans, ref transparam);

                if (!ClsFenmevik.DoTransactions(trans, transparam))
                {
                    message = " لم يتم " + message;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormItemTypes.DeleteItemType");
                message = "حدث خطأ أثناء حذف نوع السلعة";
                return false;
            }
        }

        /// <summary>
        /// The Arabic name must be given, and neither name may be used by another type under the
        /// same parent (Arabic names compared through AdjustArabicText). currentId is the type being
        /// renamed, 0 for a new one.
        /// </summary>
        bool IsValidName(long? parentId, string arName, string enName, long currentId, out string message)
        {
            // Every path assigns message, and it stays empty when validation passes.
            message = "";
            // The caller has already trimmed the name, so a name of blanks only is also rejected
            // here.
            if (arName == "")
            {
                message = "من فضلك ادخل اسم نوع السلعة";
                return false;
            }
            // A null parent has to be matched with "is null" because "= null" never matches in
            // SQL. Example: at the top level the query uses "Type_Parent is null", and the @parent
            // parameter is passed as DBNull but not referenced.
            string parentCondition = parentId == null ? "Type_Parent is null" : "Type_Parent = @parent";
            // type_id <> @type_id leaves out the type being renamed. For a new type currentId is
            // 0. Arabic names are compared after both sides pass through the AdjustArabicText
            // database function, not as raw text.
            DataTable sameName = ParameterizedQuery.Read(
                "select type_id from Item_Type where " + parentCondition +
                " and type_id <> @type_id and [dbo].[AdjustArabicText](type) = [dbo].[AdjustArabicText](@type)",
                new SqlParameter("@parent", (object)parentId ?? DBNull.Value),
                new SqlParameter("@type_id", currentId),
                new SqlParameter("@type", arName));
            // The English name is checked only when the Arabic name found no clash and an English
            // name was given, so an empty English name never clashes.
            if (sameName.Rows.Count == 0 && enName != "")
            {
                sameName = ParameterizedQuery.Read(
                    "select type_id from Item_Type where " + parentCondition +
                    " and type_id <> @type_id and type_EnName = @type_EnName",
                    new SqlParameter("@parent", (object)parentId ?? DBNull.Value),
                    new SqlParameter("@type_id", currentId),
                    new SqlParameter("@type_EnName", enName));
            }
            // A hit in either query gives the same duplicate-name message.
            if (sameName.Rows.Count > 0)
            {
                message = "من فضلك غير الإسم لأنه قد تم ادخاله من قبل.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only appends the insert command to the caller's lists, so the log row is written by the
        /// caller's DoTransactions call together with the change, and not at all if that call is
        /// never reached.
        /// </summary>
        void AddItemTypeLog(long typeId, string description, ref ArrayList trans, ref ArrayList transparam)
        {
            ClsItemTypeLogs itemTypeLog = new ClsItemTypeLogs(CGlobal.GetNextId(Table_Names.ItemTypeLogs));
            itemTypeLog.itlog_itid = typeId;
            // The log records the employee currently signed in to the program.
            itemTypeLog.itlog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            itemTypeLog.itlog_desc = description;
            itemTypeLog.AddSqlCommands(ref trans, ref transparam);
        }

        /// <summary>
        /// Finds the node whose Name equals the id, searching all levels. Setting SelectedNode
        /// raises AfterSelect, which loads the names. If nothing is found, the selection stays
        /// cleared.
        /// </summary>
        void SelectNode(long typeId)
        {
            TreeNode[] found = treeViewItemTypes.Nodes.Find(typeId.ToString(), true);
            if (found.Length > 0)
                treeViewItemTypes.SelectedNode = found[0];
        }
    }
}
