/*
 * Drives FormProductLines against the test database as a user would: it selects tree nodes, types
 * into controls and clicks buttons, then checks both the controls and the rows read back through
 * the Cls* Functions. Each test builds its own company, brand, product and item types, named with
 * a random eight-digit key so that its rows and tree nodes can be told apart from those of other
 * tests. Every click that may show a message box goes through MessageBoxes.Answer, which closes
 * the boxes and returns their texts for the asserts. The form is only shown, never run by
 * Application.Run, and it is disposed at the end of each test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Octopus.Classes;
using Octopus.Forms.Items;
using Xunit;
using static ClsFenmevik;

namespace Octopus.Tests
{
    /// <summary>
    /// FormProductLines driven through its controls: the product line tree with add, rename and
    /// delete, attributes and their values, search keywords, the tree search and the change log,
    /// then the rules the attribute values are checked by before a save.
    /// </summary>
    [Collection("database")]
    public class ProductLinesTests
    {
        // Attributes (lookup_values of title 4) by their Arabic names, the grid's column names.
        const string Weight = "الوزن", Number = "العدد", Kind = "النوع";
        /// <summary>
        /// Values put straight into the weight attribute's Unit combo cells by the theory below;
        /// its third case pairs Gram with Liter in the same column to break the same-kind rule.
        /// </summary>
        const int Gram = 3, Liter = 5;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test connects and loads employee 1
        /// as the shared current employee before it opens the form. The database collection keeps
        /// these tests from running in parallel with others on the same database.
        /// </summary>
        public ProductLinesTests()
        {
            TestDatabase.Connect();
            ClsGlobal.SharedData.currentEmployee = new ClsEmployee(1);
            ClsGlobal.SharedData.currentEmployee.GetRecord();
        }

        /// <summary>
        /// One Random shared by all tests; Key draws from 10000000 to 99999998 because Next's upper
        /// bound is exclusive, so a key always has eight digits.
        /// </summary>
        static readonly Random random = new Random();
        // Digits only: the English names must start each word with a capital letter.
        static string Key() => random.Next(10000000, 99999999).ToString();

        /// <summary>
        /// Searches nested controls as well, and takes the first control with that name; a missing
        /// name throws IndexOutOfRangeException and a control of another type throws
        /// InvalidCastException.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>
        /// Stores a product line under the id GetNextId hands out and fails the test if Add returns
        /// false; a null parent makes a top-level line.
        /// </summary>
        static long NewLine(string name, string englishName, long? parent)
        {
            var line = new ClsProductLines(CGlobal.GetNextId(Table_Names.productLines)) { pl_name = name, pl_EnName = englishName, pl_parent = parent };
            Assert.True(line.Add());
            return line.pl_id;
        }

        /// <summary>
        /// A company, its brand and the brand's product (the third level, which has attributes),
        /// with a third-level item type for the product.
        /// </summary>
        static (long company, long brand, long product, long itemType) NewProduct(string key)
        {
            // Each level is the parent of the next: company, then brand, then product.
            long company = NewLine("شركة " + key, "Company " + key, null);
            long brand = NewLine("ماركة " + key, "Brand " + key, company);
            long product = NewLine("منتج " + key, "Product " + key, brand);
            long itemType = 0;
            long? parent = null;
            // Builds three item types, each a child of the one before. parent starts null, then
            // takes the first type's id, then the second's, and itemType ends as the third,
            // deepest type, whose Arabic name starts with "عصائر ".
            foreach (string name in new[] { "أغذية ", "مشروبات ", "عصائر " })
            {
                var type = new ClsItem_Type(CGlobal.GetNextId(Table_Names.Item_Type)) { type = name + key, type_EnName = "Type " + key, Type_Parent = parent };
                Assert.True(type.Add());
                parent = itemType = type.type_id;
            }
            return (company, brand, product, itemType);
        }

        static ClsProductLines Read(long id)
        {
            // The where clause is built from the id; line comes back null when no row matches,
            // which the delete and keyword tests rely on.
            ClsProductLines.Functions.GetRecord("pl_id = " + id, out ClsProductLines line);
            return line;
        }

        static string[] Logs(long id)
        {
            // Only the descriptions are compared, so the tests check a log's words and not who
            // wrote it or when.
            ClsProductlineLogs.Functions.GetRecords("pllog_plid = " + id, out ArrayList logs);
            return logs.Cast<ClsProductlineLogs>().Select(l => l.pllog_desc).ToArray();
        }

        static FormProductLines Open()
        {
            // Show runs the form's Load and creates its handles without a message loop; the modal
            // dialogs and boxes it opens are answered through MessageBoxes.Answer.
            var form = new FormProductLines();
            form.Show();
            return form;
        }

        /// <summary>
        /// Tree nodes are named by their ids as strings. Find searches every level, and Single
        /// fails the test if the id is missing or appears twice. Setting SelectedNode raises the
        /// tree's selection events as a click would.
        /// </summary>
        static void Select(Form form, long id, string tree = "treeViewProductLines")
        {
            var view = Find<TreeView>(form, tree);
            view.SelectedNode = view.Nodes.Find(id.ToString(), true).Single();
        }

        /// <summary>
        /// One button saves everything: a new or renamed line, attribute values and keywords, so
        /// every save test reads its outcome from the texts returned here.
        /// </summary>
        static List<string> Save(Form form) =>
            MessageBoxes.Answer(() => Find<Button>(form, "BtnSaveAttributes").PerformClick());

        /// <summary>
        /// Ticks the attribute in the attributes list as a click does: the check, then the
        /// selection that builds its grid columns.
        /// </summary>
        static void Tick(Form form, string attribute)
        {
            var list = Find<CheckedListBox>(form, "CblAttributes");
            // Picks the item by its shown text; Single throws if the attribute is not listed or is
            // listed twice.
            int index = Enumerable.Range(0, list.Items.Count).Single(i => list.GetItemText(list.Items[i]) == attribute);
            list.SetItemChecked(index, true);
            list.SelectedIndex = index;
        }

        /// <summary>
        /// Types a value into a cell of the attribute values grid (the grid's new-row line makes a
        /// new row), through the edit the grid's handlers colour. A unit is chosen by setting the
        /// cell's value, as the unit combo box does: Mono's combo box editing control would commit
        /// the unit's text instead of its id.
        /// </summary>
        static void Type(Form form, int row, string column, object value)
        {
            var grid = Find<DataGridView>(form, "DgvAttributesValues");
            // Moving the current cell onto the grid's new-row line is what adds the row, so rows
            // are filled in order 0, 1 and so on.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            if (grid.Columns[column] is DataGridViewComboBoxColumn)
            {
                // The combo box case returns before BeginEdit, so no edit of that cell takes
                // place.
                grid.CurrentCell.Value = value;
                return;
            }
            // BeginEdit returns false when the cell cannot enter edit mode, and then the text
            // below would go nowhere. EndEdit commits the text and raises the grid's end-of-edit
            // handlers.
            Assert.True(grid.BeginEdit(false));
            grid.EditingControl.Text = (string)value;
            grid.EndEdit();
        }

        /// <summary>
        /// With a company selected, the typed name is saved as its child: the box names the new
        /// line, its parent is the company, a log mentions it and its node appears under the
        /// company's node.
        /// </summary>
        [Fact]
        public void AddedLineIsStoredUnderTheSelectedCompanyWithALog()
        {
            string key = Key();
            long company = NewLine("شركة " + key, "Company " + key, null);
            using (var form = Open())
            {
                Select(form, company);
                Find<TextBox>(form, "txtProductLineName").Text = "ماركة " + key;
                var shown = Save(form);
                Assert.Contains(shown, s => s.Contains(" تم ") && s.Contains("ماركة " + key));
                // N'...' makes the literal Unicode in SQL Server, which the Arabic name needs to
                // match.
                ClsProductLines.Functions.GetRecord("pl_name = N'ماركة " + key + "'", out ClsProductLines added);
                Assert.Equal(company, added.pl_parent);
                Assert.Contains(Logs(added.pl_id), l => l.Contains("ماركة " + key));
                Assert.Single(Find<TreeView>(form, "treeViewProductLines").Nodes.Find(added.pl_id.ToString(), true), n => n.Parent.Name == company.ToString());
            }
        }

        /// <summary>
        /// Clearing the selection after selecting a brand must make the typed name a new top-level
        /// company, so its stored parent is null.
        /// </summary>
        [Fact]
        public void CompanyAddedAfterClearingASelectedBrandIsSaved()
        {
            string key = Key();
            long brand = NewLine("ماركة " + key, "Brand " + key, NewLine("شركة " + key, "Company " + key, null));
            using (var form = Open())
            {
                Select(form, brand);
                Find<Button>(form, "btnCleareTreeViewProductLine").PerformClick();
                Find<TextBox>(form, "txtProductLineName").Text = "شركة جديدة " + key;
                Assert.Contains(Save(form), s => s.Contains(" تم "));
            }
            ClsProductLines.Functions.GetRecord("pl_name = N'شركة جديدة " + key + "'", out ClsProductLines added);
            Assert.Null(added.pl_parent);
        }

        /// <summary>
        /// A sibling under the same company already has the new Arabic name, so the first save
        /// shows the request to change it and leaves the stored name as it was. The second save
        /// stores both new names, and the log holds the old and the new Arabic name.
        /// </summary>
        [Fact]
        public void RenameRefusesASiblingsNameAndSavesANewOne()
        {
            string key = Key();
            long company = NewLine("شركة " + key, "Company " + key, null);
            long brand = NewLine("ماركة " + key, "Brand " + key, company);
            NewLine("ماركة أخرى " + key, "Other Brand " + key, company);
            using (var form = Open())
            {
                Select(form, brand);
                Find<TextBox>(form, "TxtArName").Text = "ماركة أخرى " + key;
                var shown = Save(form);
                Assert.Contains(shown, s => s.Contains("من فضلك قم بتغيير الإسم بالعربي"));
                Assert.Equal("ماركة " + key, Read(brand).pl_name);

                Find<TextBox>(form, "TxtArName").Text = "ماركة جديدة " + key;
                Find<TextBox>(form, "TxtEnName").Text = "New Brand " + key;
                Save(form);
            }
            var renamed = Read(brand);
            Assert.Equal("ماركة جديدة " + key, renamed.pl_name);
            Assert.Equal("New Brand " + key, renamed.pl_EnName);
            Assert.Contains(Logs(brand), l => l.Contains("ماركة " + key) && l.Contains("ماركة جديدة " + key));
        }

        /// <summary>
        /// The brand still has the product under it, so deleting it shows only the TypeParent error
        /// and keeps the row. The product has no children, so it is deleted from the database and
        /// from the tree.
        /// </summary>
        [Fact]
        public void LineWithChildrenIsNotDeletedAndALeafIs()
        {
            var (company, brand, product, _) = NewProduct(Key());
            using (var form = Open())
            {
                Select(form, brand);
                var shown = MessageBoxes.Answer(() => Find<Button>(form, "btnDlt").PerformClick());
                Assert.Equal(new[] { CGlobal.ErrorMessages.TypeParent }, shown);
                Assert.NotNull(Read(brand));

                Select(form, product);
                shown = MessageBoxes.Answer(() => Find<Button>(form, "btnDlt").PerformClick());
                Assert.Contains(shown, s => s.Contains(" تم "));
                Assert.Null(Read(product));
                Assert.Empty(Find<TreeView>(form, "treeViewProductLines").Nodes.Find(product.ToString(), true));
            }
        }

        /// <summary>
        /// Values of the Kind attribute need an item type chosen in the second tree, and each row
        /// is filled in Arabic and in the English "type" column.
        /// </summary>
        [Fact]
        public void AttributeValuesAreSavedAndShownAgain()
        {
            var (_, brand, product, itemType) = NewProduct(Key());
            using (var form = Open())
            {
                Select(form, product);
                Select(form, itemType, "treeViewItemTypes");
                Tick(form, Kind);
                Type(form, 0, Kind, "سائل");
                Type(form, 0, "type", "Liquid");
                Type(form, 1, Kind, "بودرة");
                Type(form, 1, "type", "Powder");
                var shown = Save(form);
                Assert.Contains(shown, s => s.Contains(" تم "));

                // Selecting the brand and then the product again reloads the product from the
                // database, so the grid shows what was saved and not what was typed.
                Select(form, brand);
                Select(form, product);
                var grid = Find<DataGridView>(form, "DgvAttributesValues");
                // The grid's empty new-row line is filtered out, and sorting makes the check
                // independent of row order.
                Assert.Equal(new[] { "بودرة", "سائل" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[Kind].Value as string).Where(v => !string.IsNullOrEmpty(v)).OrderBy(v => v));
            }
            // The product's stored primary type is the item type that was selected when it was
            // saved.
            Assert.Equal(itemType, Read(product).pl_prim_type);
            ClsProductAttributeValues.Functions.GetRecords("pav_pl_id = " + product + " and pav_luv_id = 25", out ArrayList values);
            Assert.Equal(new[] { "Liquid", "Powder" }, values.Cast<ClsProductAttributeValues>().Select(v => v.pav_value_en).OrderBy(v => v));
            Assert.Contains(Logs(product), l => l.Contains("سائل"));
        }

        [Fact]
        public void SearchKeywordsOfAProductAreSavedShownAndDeleted()
        {
            string key = Key();
            var (_, brand, product, itemType) = NewProduct(key);
            using (var form = Open())
            {
                Select(form, product);
                Select(form, itemType, "treeViewItemTypes");
                Find<TextBox>(form, "txt_word_sug_ar").Text = "عصير " + key;
                Find<TextBox>(form, "txt_word_sug_en").Text = "Juice " + key;
                Assert.Contains(Save(form), s => s.Contains(" تم "));
                ClsProducteline_keywords.Functions.GetRecord("plkw_sug_plid = " + product, out ClsProducteline_keywords keywords);
                Assert.Equal("Juice " + key, keywords.plkw_sug_word_en);

                Select(form, brand);
                Select(form, product);
                Assert.Equal("عصير " + key, Find<TextBox>(form, "txt_word_sug_ar").Text);

                // Clearing only the Arabic word still saves the English one.
                Find<TextBox>(form, "txt_word_sug_ar").Text = "";
                Find<TextBox>(form, "txt_word_sug_en").Text = "Drink " + key;
                Assert.Contains(Save(form), s => s.Contains(" تم "));
                ClsProducteline_keywords.Functions.GetRecord("plkw_sug_plid = " + product, out keywords);
                Assert.Equal("Drink " + key, keywords.plkw_sug_word_en);

                // With both words cleared, the save deletes the keyword row, yet the log still
                // holds the first Arabic word.
                Select(form, brand);
                Select(form, product);
                Find<TextBox>(form, "txt_word_sug_ar").Text = "";
                Find<TextBox>(form, "txt_word_sug_en").Text = "";
                Assert.Contains(Save(form), s => s.Contains(" تم "));
            }
            ClsProducteline_keywords.Functions.GetRecord("plkw_sug_plid = " + product, out ClsProducteline_keywords deleted);
            Assert.Null(deleted);
            Assert.Contains(Logs(product), l => l.Contains("عصير " + key));
        }

        /// <summary>
        /// Another product's deepest item type holds the word "شراب " + otherKey. The form shows
        /// the selected item type's own word, and saving it gives no warning. Typing the other
        /// type's word warns and names that type, "عصائر " + otherKey.
        /// </summary>
        [Fact]
        public void ItemTypeKeywordOfAnotherItemTypeIsWarnedOfAndItsOwnIsNot()
        {
            string key = Key(), otherKey = Key();
            var (_, _, product, itemType) = NewProduct(key);
            long otherItemType = NewProduct(otherKey).itemType;
            Assert.True(new ClsItemtype_keywords(itemType) { itkw_sug_word_ar = "عصير " + key, itkw_sug_status = 1 }.Add());
            Assert.True(new ClsItemtype_keywords(otherItemType) { itkw_sug_word_ar = "شراب " + otherKey, itkw_sug_status = 1 }.Add());
            using (var form = Open())
            {
                Select(form, product);
                Select(form, itemType, "treeViewItemTypes");
                Assert.Equal("عصير " + key, Find<TextBox>(form, "txt_ar_worditem").Text);
                Assert.DoesNotContain(Save(form), s => s.Contains("موجودة سابقا"));

                Find<TextBox>(form, "txt_ar_worditem").Text = "شراب " + otherKey;
                Assert.Contains(Save(form), s => s.Contains("موجودة سابقا") && s.Contains("عصائر " + otherKey));
            }
        }

        /// <summary>
        /// All three lines contain the key in their names. With no node selected, Next starts from
        /// the top and finds the company, then the first brand, then the second; Previous goes back
        /// one match.
        /// </summary>
        [Fact]
        public void SearchMovesToTheNextAndBackToThePreviousMatch()
        {
            string key = Key();
            long company = NewLine("شركة بحث " + key, "Search Company " + key, null);
            long first = NewLine("ماركة بحث " + key, "Search Brand " + key, company);
            long second = NewLine("ماركة بحث ثانية " + key, "Second Search Brand " + key, company);
            using (var form = Open())
            {
                var tree = Find<TreeView>(form, "treeViewProductLines");
                Find<TextBox>(form, "txtSearch").Text = key;
                tree.SelectedNode = null;
                var next = Find<Button>(form, "btnNext");
                next.PerformClick();
                Assert.Equal(company.ToString(), tree.SelectedNode.Name);
                next.PerformClick();
                Assert.Equal(first.ToString(), tree.SelectedNode.Name);
                next.PerformClick();
                Assert.Equal(second.ToString(), tree.SelectedNode.Name);
                Find<Button>(form, "btnPrv").PerformClick();
                Assert.Equal(first.ToString(), tree.SelectedNode.Name);
            }
        }

        /// <summary>
        /// The first brand's product does not contain the key, so Next from the first brand reaches
        /// the second brand and not the product.
        /// </summary>
        [Fact]
        public void NextMovesFromAMatchWithChildrenToItsNextMatchingSibling()
        {
            string key = Key();
            long company = NewLine("شركة بحث " + key, "Search Company " + key, null);
            long first = NewLine("ماركة بحث " + key, "Search Brand " + key, company);
            // A product of the first brand that the search text does not find.
            string other = Key();
            NewLine("منتج " + other, "Product " + other, first);
            long second = NewLine("ماركة بحث ثانية " + key, "Second Search Brand " + key, company);
            using (var form = Open())
            {
                var tree = Find<TreeView>(form, "treeViewProductLines");
                Find<TextBox>(form, "txtSearch").Text = key;
                Select(form, first);
                Find<Button>(form, "btnNext").PerformClick();
                Assert.Equal(second.ToString(), tree.SelectedNode.Name);
            }
        }

        [Fact]
        public void LogOfTheSelectedLineIsShown()
        {
            string key = Key();
            long company = NewLine("شركة " + key, "Company " + key, null);
            // The log row is written directly, so it is the only entry for this new company.
            Assert.True(new ClsProductlineLogs
            {
                pllog_id = CGlobal.GetNextId(Table_Names.ProductlineLogs), pllog_plid = company, pllog_emp_id = 1,
                pllog_logdate = DateTime.Now, pllog_desc = "تعديل الشركة " + key
            }.Add());
            using (var form = Open())
            {
                Select(form, company);
                string[] shown = null;
                // The logs screen opens as a modal dialog. onDialog reads the third column of its
                // grid and closes it, which lets the click, and with it Answer, return.
                MessageBoxes.Answer(() => Find<Button>(form, "btnShowProductLineLogs").PerformClick(), dialog =>
                {
                    shown = Find<DataGridView>(dialog, "dgvLogs").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value as string).ToArray();
                    dialog.Close();
                });
                Assert.Equal(new[] { "تعديل الشركة " + key }, shown);
            }
        }

        /// <summary>
        /// Each case gives the attribute column, the column filled next to it (unit or English),
        /// the unit-of-measure radio button or null, the cells as value and partner pairs for each
        /// row, and part of the expected message. The valid first row is followed by a second row
        /// that breaks the rule: "12a" is not a number, "1.5.2" has two decimal points, Liter is
        /// not a weight unit like Gram, and "liquid" does not start with a capital letter.
        /// </summary>
        [Theory]
        [InlineData(Number, "NO1", "rdbtnPiecesNo", new object[] { "1", null, "12a", null }, "غير مسموح بإدخال غير أرقام فى العمود [ العدد1 ]")]
        [InlineData(Weight, "Unit", "rdbtnWeight", new object[] { "500", Gram, "1.5.2", Gram }, "غير مسموح بإدخال غير أرقام و علامة عشرية واحدة")]
        [InlineData(Weight, "Unit", "rdbtnWeight", new object[] { "500", Gram, "1", Liter }, "غير مسموح بإدخال وحدة قياس للوزن غير من نفس النوع")]
        [InlineData(Kind, "type", null, new object[] { "سائل", "liquid" }, "لكي تبدأ كل كلمة بحرف كبير")]
        public void AttributeValuesBreakingTheirColumnsRuleAreRefused(string attribute, string partner, string unitOfMeasure, object[] cells, string expected)
        {
            var (_, _, product, itemType) = NewProduct(Key());
            using (var form = Open())
            {
                Select(form, product);
                Select(form, itemType, "treeViewItemTypes");
                Tick(form, attribute);
                // Two cells make one row, so the four cells of a case fill rows 0 and 1. A null
                // partner, as in the Number case, leaves that column untouched.
                for (int row = 0; row < cells.Length / 2; row++)
                {
                    Type(form, row, attribute, cells[2 * row]);
                    if (cells[2 * row + 1] != null)
                        Type(form, row, partner, cells[2 * row + 1]);
                    // The unit of measure is chosen once the first value is there: the choice
                    // checks the column as it is then.
                    if (row == 0 && unitOfMeasure != null)
                        Assert.Empty(MessageBoxes.Answer(() => Find<RadioButton>(form, unitOfMeasure).Checked = true));
                }
                // valid starts true and is set inside the action, so Assert.False proves that
                // isValidInputs itself returned false.
                bool valid = true;
                var shown = MessageBoxes.Answer(() => valid = form.isValidInputs());
                Assert.False(valid);
                Assert.Contains(shown, s => s.Contains(expected));
            }
        }
    }
}
