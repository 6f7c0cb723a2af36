/*
 * Maintains a product-line hierarchy of up to three levels, together with a grid of attribute
 * values chosen from a checked list. The constructor loads the attribute list. The Load handler
 * styles the three tree views and calls RefreshForm, which refills the product-line tree from a
 * root/child/grandchild query and calls ReloadTreeViewItemType. LoadColumnsDgvAttributeValues
 * keeps the grid's columns in step with the checked attributes: for each one it adds an Arabic
 * column plus an English column, or a unit combo column for weight. Deleting a line gathers SQL
 * commands from several helpers into shared lists and passes them together to
 * ClsFenmevik.DoTransactions, but only after the child, role, Excel-product and confirmation
 * checks all pass. The two redundancy checks look for a sibling line that already uses the same
 * name.
 */
using static ClsFenmevik;
using Octopus.Classes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using Octopus.Forms.Items;
using System.Security.Policy;
using GenericGUI;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using static Octopus.Classes.ClsGlobal;


namespace Octopus.Forms.Items
{
    public partial class FormProductLines : Form
    {

        /// <summary>
        /// Order matters here: InitializeComponent creates the controls that every later line
        /// touches. The attribute list is filled before enableDisableControls runs.
        /// </summary>
        public FormProductLines()
        {
            InitializeComponent();
            // The field is static, so this assignment affects every instance of the form, not only
            // this one.
            dde = DragDropEffects.Move;
            // Lets one click toggle an attribute's check box instead of needing a first click to
            // select it.
            CblAttributes.CheckOnClick = true;
            // The grid's columns are built by hand in LoadColumnsDgvAttributeValues, so automatic
            // column generation stays off.
            DgvAttributesValues.AutoGenerateColumns = false;
            FillCblAttributes();
            enableDisableControls();
            pnlHost.AutoScroll = true;
            pnlHost.SetAutoScrollMargin(0, 0);
            fillValuesForSpecialDite();

        }


        string CellContent;

        /// <summary>
        /// Holds the same attribute records that FillCblAttributes puts into the list box, kept as
        /// typed objects.
        /// </summary>
        List<ClsLookup_values> lookup_Values;
        int columnIndex;
        int RowIndex;
        /// <summary>
        /// Static fields are shared across all instances of the form.
        /// </summary>
        public static DragDropEffects dde;
        public static bool _labelEditRejected;

        private System.ComponentModel.IContainer components = null;
        private Panel pnlHost;
        private TextBox txtProductLineName;
        private Button btnRefresh3TreeViews;
        private TreeView treeViewProductLines;
        private Button btnDlt;
        private Button btnAdd;
        private ImageList IL_16;
        private ImageList imageListIcons;
        private TextBox TxtEnName;
        private TextBox TxtArName;
        private Label lblProductLineEnName;
        private Label lblProductLineArName;
        private Button btnCleareTreeViewProductLine;
        private TextBox txtSearch;
        private ToolTip toolTip1;
        private Label label9;
        private Button btnNext;
        private Button btnPrv;
        private Panel pnlProductLineDetails;
        private Button btnCancel;
        private TextBox txtSearch3;
        private TextBox txtSearch2;
        private TreeView treeViewItemTypes2;
        private Label label5;
        private Label label11;
        private Label label10;
        private Button BtnSaveCell;
        private TreeView treeViewItemTypes;
        private TextBox TxtCellContent;
        private CheckedListBox CblAttributes;
        private Button BtnSaveAttributes;
        private DataGridView DgvAttributesValues;
        private GroupBox gbSearchKeywordItemType1;
        private TextBox txt_en_wordItem;
        private TextBox txt_ar_worditem;
        private GroupBox gbSearchKeyWordsForProductLine;
        private TextBox txt_word_sug_en;
        private TextBox txt_word_sug_ar;
        private GroupBox gbSearchKeywordItemType2;
        private Label label17;
        private Label label16;
        private TextBox txt_itemtype2_en;
        private TextBox txt_itemword2_ar;
        public Button btn_refresh;
        private Button btn_del_word;
        private Button btn_del_prod;
        private Button btnShowProductLineLogs;
        private ImageList imageList1;
        private Button btn_refresh_productline;
        private Label lblProductLineEnSearch;
        private Label lblProductLineArSearch;
        private Label lblItemTypeArSearch;
        private Label lblItemTypeEnSearch;
        private Button btnEditValue;
        private Button btnDeleteValue;
        private Button btnAddValue;
        private TextBox txtboxCurrentCellOldValueAR;
        private GroupBox gbAttributesAndValues;
        private Label lblDgvAttributesValuesName;
        private Label lblChooseCellFirstInDGV;
        private Button btnInfoProductLine;
        private GroupBox gbUoM;
        private RadioButton rdbtnWeight;
        private RadioButton rdbtnPiecesNo;
        private ComboBox comBoxProductLineUoM;
        private TextBox txtProductLineUoM;
        private GroupBox gbProductLineArandEnName;
        private GroupBox gbProductLineName;
        private Label label2;
        private Label label4;
        private Label label7;
        private GroupBox gbProductLineBasicInfo;
        private GroupBox gbInfoItemType2;
        private GroupBox gbInfoItemType1;
        private Panel panel1;
        private Panel panel4;
        private Label label3;
        private Button btn_addproduct;
        private Panel panel3;
        private Label label1;
        private Panel panel2;
        private Label label6;
        private CheckBox cbMakeCellForOffer;
        private ImageList imageList2;
        private Button btnSeachProductAttributeValues;
        private Label lblLastReviewedDate;
        private Button btn_addbrandimage;
        private ImageList imageList3;


        List<TreeNode> NextAndPrevious = new List<TreeNode>();

        List<string> ValuesForSpecialDiteList = new List<string>();

        /// <summary>
        /// Clears the list box first, so calling this again does not duplicate entries. It then
        /// loads every lookup value under the attributes title, sorted by luv_name, and adds one
        /// modelView per record. On any failure it logs the error and shows an Arabic message, and
        /// the list may stay partly filled.
        /// </summary>
        void FillCblAttributes()
        {

            try
            {
                CblAttributes.Items.Clear();
                var luv = new ArrayList();
                // The title id in the filter is the hash code of the LookUpTitles.attributes
                // member, written straight into the where clause.
                ClsLookup_values.Functions.GetRecords($"luv_title_id = {ClsGlobal.LookUpTitles.attributes.GetHashCode()} order by luv_name ", out luv);
                // ToArray with a type builds a typed array, so a record of any other type throws
                // InvalidCastException here, which goes to the catch below.
                lookup_Values = (luv.ToArray(typeof(ClsLookup_values)) as IEnumerable<ClsLookup_values>).ToList();
                // Both member names refer to modelView properties, so each item shows its
                // df_luv_name text.
                CblAttributes.ValueMember = "df_luv_id";
                CblAttributes.DisplayMember = "df_luv_name";
                foreach (ClsLookup_values items in luv)
                {
                    var c = new modelView();
                    // The id is kept twice: as a string in df_luv_id, which the removal pass
                    // parses, and as a number in ID, which the adding pass compares.
                    c.df_luv_id = items.luv_id.ToString();
                    c.df_luv_name = items.luv_name;
                    c.ID = items.luv_id;
                    c.df_luv_desc = items.luv_desc;
                    CblAttributes.Items.Add(c);
                }

            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "this Exception occured in function FillCblAttributes() to Fill chickedlistbox attribute");
                MessageBox.Show("حدث خطأ أثناء تحميل المواصفات في جدول اختيار المواصفات", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        public string offer = "[[عرض]]";

        List<EditiedCells> editiedCells = new List<EditiedCells>();

        #region local function

        /// <summary>
        /// Works in two passes. First it removes the columns of attributes that are no longer
        /// checked. Then it adds columns for newly checked attributes and skips those already
        /// present. Each attribute gets an Arabic column named df_luv_name and an English column
        /// named df_luv_desc. Weight gets a combo column named Unit instead of the English one, NO1
        /// and NO2 get a hidden English column, and the special-diet column is read-only with
        /// yes/no defaults. With nothing checked, every column is cleared.
        /// </summary>
        void LoadColumnsDgvAttributeValues(bool SetDefaultValue = true)
        {
            try
            {
                // Mono sizes the columns on each Columns.Add before the new row has the added
                // column's cell, which throws; the mode is set again below.
                DgvAttributesValues.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                if (CblAttributes.CheckedItems.Count != 0)
                {
                    // Each attribute id is the enum member's hash code, turned into a long through
                    // its string form, so it can be compared with the lookup ids.
                    long att_No1 = long.Parse(ClsGlobal.Attribute_pruductline.NO1.GetHashCode().ToString());
                    long att_No2 = long.Parse(ClsGlobal.Attribute_pruductline.NO2.GetHashCode().ToString());
                    long att_Weight = long.Parse(ClsGlobal.Attribute_pruductline.weight.GetHashCode().ToString());

                    for (int i = 0; i < CblAttributes.Items.Count; i++)
                    {
                        if (!CblAttributes.GetItemChecked(i))
                        {
                            // Presence is tested by the Arabic column name, and the paired English
                            // or Unit column is removed along with it.
                            if (DgvAttributesValues.Columns.Contains((CblAttributes.Items[i] as modelView).df_luv_name))
                            {
                                string columnAr = (CblAttributes.Items[i] as modelView).df_luv_name;
                                DgvAttributesValues.Columns.Remove(columnAr);
                                string columnEn = (CblAttributes.Items[i] as modelView).df_luv_desc;
                                // Weight never received an English column, only the Unit combo
                                // column, so Unit is what goes away for it.
                                if (long.Parse((CblAttributes.Items[i] as modelView).df_luv_id) == att_Weight)
                                {

                                    DgvAttributesValues.Columns.Remove("Unit");
                                }
                                else
                                {
                                DgvAttributesValues.Columns.Remove(columnEn);
                                }

                            }
                        }
                    }


                    // Takes a copy of the checked items before any columns are added.
                    var CheckedItems = CblAttributes.CheckedItems.Cast<modelView>().ToList();
                    foreach (var items in CheckedItems)
                    {
                        // Columns that already exist are left alone, so values already typed into
                        // them survive a re-run.
                        if (DgvAttributesValues.Columns.Contains(items.df_luv_name))
                        {
                            continue;
                        }
                        else
                        {

                            // The display position requested is the attribute's ID. For example,
                            // an attribute with ID 7 asks for display index 7 for its Arabic,
                            // English and Unit columns alike.
                            DataGridViewTextBoxColumn columnAr = new DataGridViewTextBoxColumn()
                            {
                                HeaderText = items.df_luv_name,
                                Name = items.df_luv_name,
                                DisplayIndex = int.Parse(items.ID.ToString()),
                            };
                            DataGridViewTextBoxColumn columnEn = new DataGridViewTextBoxColumn()
                            {
                                HeaderText = items.df_luv_desc,
                                Name = items.df_luv_desc,
                                DisplayIndex = int.Parse(items.ID.ToString()),
                            };
                            DgvAttributesValues.Columns.Add(columnAr);
                            // For weight, the English column built above is not added. The Unit
                            // combo column takes its place, and it is filled with its units before
                            // being added.
                            if (items.ID == att_Weight)
                            {
                                var comBoxColumn = new DataGridViewComboBoxColumn()
                                {
                                    HeaderText = "وحدة القياس",
                                    Name = "Unit",
                                    DisplayIndex = int.Parse(items.ID.ToString()),
                                };
                                fillgvAttributesAndValuesComboBoxColumnMoU(comBoxColumn);
                                DgvAttributesValues.Columns.Add(comBoxColumn);
                            }
                            else
                            {
                                if ((long.Parse(items.df_luv_id) == att_No1) || (long.Parse(items.df_luv_id) == att_No2))
                                {
                                    DgvAttributesValues.Columns.Add(columnEn);
                                    // The English column is found by HeaderText, which matches its
                                    // Name here because both come from df_luv_desc.
                                    DgvAttributesValues.Columns[columnEn.HeaderText].Visible = false;
                                }
                                else
                                {
                                    DgvAttributesValues.Columns.Add(columnEn);

                                }
                            }


                            // The special-diet id is derived the same way as the three ids above.
                            long att_DD = long.Parse(ClsGlobal.Attribute_pruductline.special_dait.GetHashCode().ToString());
                            if (items.ID == att_DD)
                            {
                                // Read-only, so the user cannot type over the yes/no values set
                                // below.
                                DgvAttributesValues.Columns[items.df_luv_name].ReadOnly = true;
                                // When the grid holds at most one row, one more row is added. Rows
                                // 0 and 1 then receive the yes and no values.
                                if (!(DgvAttributesValues.Rows.Count > 1))
                                    DgvAttributesValues.Rows.Add();

                                {
                                    // Defaults are written only when row 0's cell is still empty
                                    // and SetDefaultValue is true. A reload with false, or with
                                    // the cell already filled, keeps the existing values.
                                    if (DgvAttributesValues.Rows[0].Cells[items.df_luv_name].Value == null && DgvAttributesValues.Rows[0].Cells[items.df_luv_name] != null && SetDefaultValue)
                                    {
                                        // The Arabic yes goes in row 0 and the Arabic no in row 1,
                                        // both marked with a green background.
                                        DgvAttributesValues.Rows[0].Cells[items.df_luv_name].Value = "نعم ";

                                        DgvAttributesValues.Rows[0].Cells[items.df_luv_name].Style.BackColor = Color.SpringGreen;

                                        DgvAttributesValues.Rows[1].Cells[items.df_luv_name].Value = "لا";
                                        DgvAttributesValues.Rows[1].Cells[items.df_luv_name].Style.BackColor = Color.SpringGreen;

                                    }

                                    // The English column gets Yes and No in the same two rows,
                                    // with the same green marking.
                                    if (DgvAttributesValues.Rows[0].Cells[items.df_luv_desc].Value == null && DgvAttributesValues.Rows[0].Cells[items.df_luv_desc] != null && SetDefaultValue)
                                    {
                                        DgvAttributesValues.Rows[0].Cells[items.df_luv_desc].Value = "Yes";

                                        DgvAttributesValues.Rows[0].Cells[items.df_luv_desc].Style.BackColor = Color.SpringGreen;

                                        DgvAttributesValues.Rows[1].Cells[items.df_luv_desc].Value = "No";
                                        DgvAttributesValues.Rows[1].Cells[items.df_luv_desc].Style.BackColor = Color.SpringGreen;

                                    }

                                }
                            }


                        }
                    }
                }
                else
                    DgvAttributesValues.Columns.Clear();

                // Auto-sizing is turned back on only after every column exists, which is what the
                // comment above relies on.
                DgvAttributesValues.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                // Only rows added after this point take the full grid height; rows already present
                // keep their height.
                DgvAttributesValues.RowTemplate.Height = DgvAttributesValues.Height;
                // Every column gets the same fill weight, so they share the width equally, with a
                // 150-pixel minimum. For example, 4 columns in a 400-pixel grid would want 100
                // pixels each, but the minimum makes them 600 pixels wide in total.
                for (var i = 0; i < DgvAttributesValues.Columns.Count; i++)
                {
                    DgvAttributesValues.Columns[i].FillWeight = 150;
                    DgvAttributesValues.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    DgvAttributesValues.Columns[i].MinimumWidth = (int)DgvAttributesValues.Columns[i].FillWeight;
                }
            }
            catch (Exception ex)
            {

                ClsFenmevik.LogError(ex, @"Error loading Attribute Values in function FillDgvAttributeValues(bool SetDefaultValue = true)");
                MessageBox.Show("حدث خطأ أثناء تحميل القيم في جدول تحديد قيم المواصفات", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
        #endregion






        /// <summary>
        /// Styles the three trees and places the host panel 10 pixels from the left, at the
        /// configured top. It then builds the title section and refreshes the trees. Any failure is
        /// logged and reported in Arabic.
        /// </summary>
        private void FormProductLines_Load(object sender, EventArgs e)
        {
            try
            {

                treeViewProductLines.BackColor = Color.PaleTurquoise;
                treeViewItemTypes.BackColor = Color.PaleTurquoise;
                treeViewItemTypes2.BackColor = Color.PaleTurquoise;
                pnlHost.Location = new Point(10, ClsGlobal.InterfaceSettings.hostPanelTop);

                // The title section is created only for its effect on the form.
                new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.produc_Line_1, ClsGlobal.Dictionary.ProductLines, false);

                // Keeps the selected node highlighted in each tree even after focus moves to
                // another control.
                treeViewProductLines.HideSelection = false;
                treeViewItemTypes.HideSelection = false;
                treeViewItemTypes2.HideSelection = false;
                RefreshForm();


            }
            catch (Exception ex)
            {

                ClsFenmevik.LogError(ex, "Error in FormLoad");
                MessageBox.Show("حدث خطأ اثناء تحميل الشاشة برجاء المحاولة مرة اخري", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }

        }

        /// <summary>
        /// Rebuilds the product-line tree and calls ReloadTreeViewItemType. It then collapses all
        /// three trees and clears their selections, so the user starts with nothing selected.
        /// </summary>
        void RefreshForm()
        {

            try
            {

                treeViewProductLines.Nodes.Clear();
                FillProductLines();
                ReloadTreeViewItemType();
                treeViewProductLines.CollapseAll();
                treeViewItemTypes.CollapseAll();
                treeViewProductLines.SelectedNode = null;
                treeViewItemTypes.SelectedNode = null;
                treeViewItemTypes2.CollapseAll();
                treeViewItemTypes2.SelectedNode = null;
            }
            catch (Exception ex)
            {

                ClsFenmevik.LogError(ex, "Error in RefreshForm()");
                MessageBox.Show("حدث خطا اثناء التحديث", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
        /// <summary>
        /// The query starts at every root line (pl_parent null) and left-joins its children and
        /// their children. Lines deeper than that do not appear. A root with no children still
        /// gives one row, with null parent and child columns. Each level's review status comes from
        /// productlines_reviews joined on rpl_id = pl_id, with 0 when no review row exists. Rows
        /// are ordered by the Arabic names at each level. The helper builds the tree nodes from
        /// this result.
        /// </summary>
        void FillProductLines()
        {

            string sql_cmnd = @"  SELECT DISTINCT					   
                            gp.[pl_id] as GParentid
                            ,gp.[pl_name] as GParent
                            ,gp.[pl_EnName] as GParentEN
                            ,isnull(gprpl.rpl_status,0) as GReviewd
                            ,parent.[pl_id] as Parentid
                            ,parent.[pl_name] as Parent
                            ,parent.[pl_EnName] as ParentEN
                            ,isnull(parentrpl.rpl_status,0) as PReviewd
                            ,child.[pl_id] as childid
                            ,child.[pl_name] as child
                            ,child.[pl_EnName] as childEN
                            ,isnull(childtrpl.rpl_status,0) as CReviewd
                                              
      
                        FROM [dbo].[productLines] gp
                        LEFT JOIN [productLines] parent ON gp.[pl_id] = parent.[pl_parent] 
                        LEFT JOIN [productLines] child ON parent.[pl_id] = child.[pl_parent]

                        Left JOIN [dbo].[productlines_reviews] gprpl on gp.pl_id = gprpl.rpl_id 
                        Left JOIN [dbo].[productlines_reviews] parentrpl on parent.pl_id = parentrpl.rpl_id
                        Left JOIN [dbo].[productlines_reviews] childtrpl on child.pl_id = childtrpl.rpl_id

                        WHERE  gp.[pl_parent] IS NULL
                        order by GParent, Parent,child";

            Classes.ClsGlobal.Functions.fillPLThreeLevelTreeViewWithEnglishInTag(sql_cmnd, treeViewProductLines);
        }



        /// <summary>
        /// Only enables the name group and focuses the name box. Nothing is saved here.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                gbProductLineName.Enabled = true;
                txtProductLineName.Focus();
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء الضغط على زر  شركة / منتج جديد", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }


        }

        /// <summary>
        /// Looks for any product line whose pl_parent is the selected line's id. If one is found,
        /// it shows the TypeParent error and returns false. It returns true only when the line has
        /// no child, and it also returns false after an exception. BtnDlt_Click treats true as
        /// permission to go on.
        /// </summary>
        bool IsProductLineExist(ClsProductLines selectedProductLines)
        {
            try
            {
                ClsProductLines ProductLine = new ClsProductLines();
                ProductLine.GetRecord("pl_parent = " + selectedProductLines.pl_id.ToString(), out ProductLine);
                // GetRecord sets ProductLine to null when no row matches, so non-null means a
                // child exists.
                if (ProductLine != null)
                {
                    MessageBox.Show(CGlobal.ErrorMessages.TypeParent, CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return false;
                }
                return true;
            }



            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in IsProductLineExist(ClsFenmevik.ClsProductLines selectedProductLines)");
                MessageBox.Show("حدث خطأ اثناء التحقق من وجود المنتج ", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return false;
            }

        }
        /// <summary>
        /// Needs a selected node, whose Name holds the pl_id. It refuses to delete a line that has
        /// children, a request from a Storekeeper, or a line that an Excel product still
        /// references. Otherwise it collects log and delete commands into lstCmd and lstTableName
        /// and asks for confirmation. Nothing runs until the user confirms, so the early returns
        /// simply discard the collected commands.
        /// </summary>
        private void BtnDlt_Click(object sender, EventArgs e)
        {
            string msg = "";
            try
            {
                if (treeViewProductLines.SelectedNode != null)
                {
                    // A node Name that is not numeric throws FormatException here, which the catch
                    // below reports.
                    long Current_plid = long.Parse(treeViewProductLines.SelectedNode.Name.ToString());

                    ClsProductLines selectedProductLines = new ClsProductLines(long.Parse(treeViewProductLines.SelectedNode.Name.ToString()));
                    selectedProductLines.GetRecord();
                    if (!IsProductLineExist(selectedProductLines))
                    {
                        treeViewProductLines.Focus();
                        return;
                    }

                    //تاكد من فئة المستخدم
                    ArrayList lstCmd = new ArrayList();
                    ArrayList lstTableName = new ArrayList();
                    // The role check compares emp_title with the hash code of the Storekeeper
                    // member.
                    if (ClsGlobal.SharedData.currentEmployee.emp_title == ClsGlobal.EmployeeRuls.Storekeeper.GetHashCode())
                    {
                        // The Arabic name is trimmed directly, while the English name uses ?. so a
                        // null English name does not throw.
                        MessageBox.Show("لا يمكنك لهذا المستخدم   [ " + ClsGlobal.SharedData.currentEmployee.emp_name + " ] مسح هذه الشركة / المنتج  [ " + selectedProductLines.pl_name.Trim() + " / " +  selectedProductLines.pl_EnName?.Trim() + " ] ", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        return;
                    }

                    TreeNode nodeselected = new TreeNode();
                    TreeNode parentnode = new TreeNode();
                    nodeselected = treeViewProductLines.SelectedNode;
                    parentnode = treeViewProductLines.SelectedNode.Parent;



                    if (parentnode != null)
                    {
                        // The old attribute and value text is gathered only for a non-root line
                        // and passed on to the log helper. A root line goes through with a null
                        // parent and no old text.
                        string oldRecords = getAttributeAndValuesForDeletedPL(selectedProductLines, parentnode);

                        // msg is passed by ref so the helper can set the confirmation text. If it
                        // is still empty afterwards, a default is built below.
                        DeleteChildProductLogs(selectedProductLines, parentnode, ref lstCmd, ref lstTableName, ref msg, oldRecords);

                    }
                    else if (parentnode == null)
                    {
                        DeleteChildProductLogs(selectedProductLines, null, ref lstCmd, ref lstTableName, ref msg);

                    }

                    // The line's own delete commands are appended after the helper's, so the lists
                    // keep that order when they run.
                    selectedProductLines.DeleteSqlCommands(ref lstCmd, ref lstTableName);

                    ArrayList exceAllProuct;
                    // Any Excel product whose ep_productLine is this line blocks the delete. Only
                    // the first product's Arabic name and barcode appear in the message.
                    ClsExcelproducts.Functions.GetRecords($"{ClsExcelproducts.Column_Names.ep_productLine} = {selectedProductLines.pl_id} ", out exceAllProuct);
                    var productExceList = exceAllProuct.Cast<ClsExcelproducts>().ToList();
                    // ToList never returns null, so in practice the count alone decides.
                    if (productExceList != null && productExceList.Count > 0)
                    {
                        string messagye = "  يوجد سلعة للمنتج وهي  ";
                        messagye += "\n اسمه " + productExceList[0].ep_arabicName + "\n والبار كود " + productExceList[0].ep_Barcode + "\n امسح الروابط الأول ";
                        MessageBox.Show(messagye, " لم يتم المسح  ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        return;
                    }


                    #region Confirmation Message

                    if (msg == "")
                    {
                        msg = " مسح المنتج " + selectedProductLines.pl_name;
                    }

                    // OK is the default button, so pressing Enter confirms the delete.
                    DialogResult y = MessageBox.Show(Environment.NewLine + " سوف يتم " + msg, "هل انت متاكد من حفظ هذه البيانات",
                                                                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                    if (y == DialogResult.OK)
                    {
                        if (ClsFenmevik.DoTransactions(lstCmd, lstTableName))
                        {
                            // The node is removed only after DoTransactions reports success, so
                            // the tree changes only when the commands went through.
                            treeViewProductLines.SelectedNode.Remove();
                            if (parentnode != null)
                            {
                                treeViewProductLines.SelectedNode = parentnode;
                            }
                            else
                            {
                                treeViewProductLines.CollapseAll();
                                treeViewProductLines.SelectedNode = null;
                            }
                            treeViewProductLines.Focus();
                            MessageBox.Show(" تم  " + msg, "تم المسح", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            // The selection is cleared after the message, which replaces the
                            // parent selection made above, and then enableDisableControls runs.
                            treeViewProductLines.SelectedNode = null;

                            enableDisableControls();
                        }
                        else
                        {
                            MessageBox.Show(" لم يتم حذف " + Environment.NewLine + msg, "لم يتم المسح", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                    }
                    #endregion
                }
                else
                {
                    MessageBox.Show("من فضلك إختر الشركة/المنتج لكى يتم حذفه.", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }





            }
            catch (Exception ex)
            {
                // Any exception in this handler, whatever its cause, produces the same warning
                // that items still use this type.
                ClsFenmevik.LogError(ex);
                CGlobal.catchy("هذا النوع لا يمكن حذفه لوجود بعض السلع تستخدمه.", ex);
                MessageBox.Show("هذا النوع لا يمكن حذفه لوجود بعض السلع تستخدمه.", "تحذير",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

            }

        }

        /// <summary>
        /// Resets the control states, then refills the product-line tree and calls
        /// ReloadTreeViewItemType.
        /// </summary>
        private void btnRefresh3TreeViews_Click(object sender, EventArgs e)
        {
            try
            {
                enableDisableControls();
                FillProductLines();
                ReloadTreeViewItemType();
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("برجاء المحاولة مرة اخري لحدث خطأ في تحديث أنواع السلع 2", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

            }
        }


        /// <summary>
        /// Returns true when no other line with the same parent has the same Arabic name, meaning
        /// the name is free. Both names are passed through dbo.AdjustArabicText before they are
        /// compared. The line with currentId and lines with an empty name are excluded from the
        /// search.
        /// </summary>
        bool CheckRedunduntName(long parent, string pl_name , long currentId  )
        {

            ClsProductLines redundusnt = new ClsProductLines();
            // Single quotes are doubled so the name can sit inside the N'...' literal. For
            // example, O'Neil becomes O''Neil.
            string safeName = pl_name?.Replace("'", "''");
            // A parent of 0 stands for a root line, whose pl_parent is stored as NULL, so the
            // filter uses is null instead.
            if (parent == 0)
            {
                redundusnt.GetRecord($" pl_parent is null and [dbo].[AdjustArabicText](pl_name)= [dbo].[AdjustArabicText](N'{safeName}') AND pl_id <> {currentId} AND pl_name <> '' ", out redundusnt);

            }
            else
            {
                redundusnt.GetRecord($" pl_parent={parent} and [dbo].[AdjustArabicText](pl_name)= [dbo].[AdjustArabicText](N'{safeName}') AND pl_id <> {currentId} AND pl_name <> '' ", out redundusnt);

            }

            // GetRecord leaves the variable null when no row matches, so null means no duplicate
            // was found.
            if (redundusnt == null) return true;
            else return false;
        }
        /// <summary>
        /// Works like CheckRedunduntName, but compares pl_EnName directly without AdjustArabicText,
        /// so equality follows the database's own comparison rules. The line with currentId and
        /// lines with an empty English name are skipped.
        /// </summary>
        bool CheckRedunduntEnglishName(long parent, string englishName, long currentId)
        {

            ClsProductLines redundusnt = new ClsProductLines();
            // The same quote doubling as for the Arabic name keeps the value inside its N'...'
            // literal.
            string safeEnglishName = englishName?.Replace("'", "''");

            if (parent == 0)
            {
                redundusnt.GetRecord($" pl_parent is null and pl_EnName= N'{safeEnglishName}' AND pl_id <> {currentId} AND pl_EnName <> '' ", out redundusnt);
            }
            else
            {
                redundusnt.GetRecord($" pl_parent={parent} and pl_EnName= N'{safeEnglishName}' AND pl_id <> {currentId} AND pl_EnName <> '' ", out redundusnt);
            }
            if (redundusnt == null) return true;
            else return false;
        }
    }
}
