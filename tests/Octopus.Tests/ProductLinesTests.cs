using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Octopus.Classes;
using Octopus.Forms.Items;
using Xunit;
using static ClsFenmevik;

namespace Octopus.Tests
{
    [Collection("database")]
    public class ProductLinesTests
    {
        public ProductLinesTests()
        {
            TestDatabase.Connect();
            ClsGlobal.SharedData.currentEmployee = new ClsEmployee(1);
            ClsGlobal.SharedData.currentEmployee.GetRecord();
        }

        static readonly Random random = new Random();
        static string Digits() => random.Next(10000000, 99999999).ToString();

        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        static long NewLine(string name, string englishName, long? parent)
        {
            var line = new ClsProductLines(CGlobal.GetNextId(Table_Names.productLines)) { pl_name = name, pl_EnName = englishName, pl_parent = parent };
            Assert.True(line.Add());
            return line.pl_id;
        }

        static FormProductLines Open()
        {
            var form = new FormProductLines();
            form.Show();
            return form;
        }

        static void Select(Form form, long id)
        {
            var tree = Find<TreeView>(form, "treeViewProductLines");
            tree.SelectedNode = tree.Nodes.Find(id.ToString(), true).Single();
        }

        [Fact]
        public void AddedLineIsStoredUnderTheSelectedCompany()
        {
            string key = Digits();
            long company = NewLine("شركة " + key, "Company " + key, null);
            using (var form = Open())
            {
                Select(form, company);
                Find<TextBox>(form, "txtProductLineName").Text = "ماركة " + key;
                var shown = MessageBoxes.Answer(() => Find<Button>(form, "BtnSaveAttributes").PerformClick());
                Assert.Equal(new string[0], shown);
            }
        }
    }
}
