/*
 * Tests the item types screen through its methods: AddItemType, RenameItemType and DeleteItemType
 * each return false with a message when they refuse. The tests then read the item type, its
 * keywords and its ItemTypeLogs rows straight from the database. The constructor makes employee 1
 * the current employee. Names come from Unique with a Guid suffix, so repeats happen only where a
 * test builds one on purpose. The tree is checked after RefreshForm reloads it, with each node
 * named by its type id.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Octopus.Classes;
using Octopus.Forms.Items;
using Xunit;

namespace Octopus.Tests
{
    /// <summary>
    /// FormItemTypes: adding, renaming and deleting item types, each with its ItemTypeLogs entry,
    /// and the rules on names and on deleting.
    /// </summary>
    [Collection("database")]
    public class ItemTypesTests
    {
        public ItemTypesTests()
        {
            TestDatabase.Connect();
            // Set before any screen method runs, as the shared current employee.
            ClsGlobal.SharedData.currentEmployee = new ClsFenmevik.ClsEmployee(1);
            ClsGlobal.SharedData.currentEmployee.GetRecord();
        }

        static string Unique(string name) => name + " " + Guid.NewGuid().ToString("N").Substring(0, 8);

        static ClsFenmevik.ClsItem_Type Read(long typeId)
        {
            // Returns the type with that id through the out value; the tests expect null once it
            // is deleted.
            ClsFenmevik.ClsItem_Type.Functions.GetRecord("type_id = " + typeId, out var itemType);
            return itemType;
        }

        static string[] Logs(long typeId)
        {
            // Collects the description of every log row for the type; the delete test expects
            // these rows to remain after the type is gone.
            new ClsFenmevik.ClsItemTypeLogs().GetRecords("itlog_itid = " + typeId, out ArrayList logs);
            return logs.Cast<ClsFenmevik.ClsItemTypeLogs>().Select(l => l.itlog_desc).ToArray();
        }

        [Fact]
        public void AddedTypeIsStoredUnderItsParentWithALogAndShownInTheTree()
        {
            var form = new FormItemTypes();
            string parentName = Unique("مشروبات"), childName = Unique("عصير");
            // A null parent makes a top-level type; the new id comes back through parentId.
            Assert.True(form.AddItemType(null, parentName, Unique("Drinks"), out long parentId, out string message), message);
            // An empty English name is accepted.
            Assert.True(form.AddItemType(parentId, childName, "", out long childId, out message), message);

            var child = Read(childId);
            Assert.Equal(childName, child.type);
            Assert.Equal(parentId, child.Type_Parent);
            // The add log must name the child.
            Assert.Contains(Logs(childId), l => l.Contains(childName));

            // Reloads the tree from the database, so the new types appear as nodes.
            form.RefreshForm();
            var tree = (TreeView)form.Controls.Find("treeViewItemTypes", true)[0];
            // Nodes are named by type id; a search over all levels must find exactly one.
            var node = tree.Nodes.Find(childId.ToString(), true).Single();
            // The child sits under the node named by its parent's id.
            Assert.Equal(parentId.ToString(), node.Parent.Name);
        }

        [Fact]
        public void RenamedTypeKeepsItsIdAndLogsOldAndNewNames()
        {
            var form = new FormItemTypes();
            string oldName = Unique("ألبان"), newName = Unique("منتجات ألبان"), newEnglishName = Unique("Dairy products");
            Assert.True(form.AddItemType(null, oldName, Unique("Dairy"), out long typeId, out string message), message);

            // Both names change in one call and the id stays the same.
            Assert.True(form.RenameItemType(typeId, newName, newEnglishName, out message), message);

            var itemType = Read(typeId);
            Assert.Equal(newName, itemType.type);
            Assert.Equal(newEnglishName, itemType.type_EnName);
            // One log entry must hold both the old and the new name.
            Assert.Contains(Logs(typeId), l => l.Contains(oldName) && l.Contains(newName));
        }

        [Fact]
        public void DeletedTypeGoesWithItsKeywords()
        {
            var form = new FormItemTypes();
            string name = Unique("منظفات");
            Assert.True(form.AddItemType(null, name, "", out long typeId, out string message), message);
            // A keyword row tied to the type, which the delete must remove too.
            Assert.True(new ClsFenmevik.ClsItemtype_keywords(typeId) { itkw_sug_word_ar = "صابون", itkw_sug_status = 1 }.Add());

            Assert.True(form.DeleteItemType(typeId, out message), message);

            // Null, not an error, means no row has that id.
            Assert.Null(Read(typeId));
            ClsFenmevik.ClsItemtype_keywords.Functions.GetRecord("itkw_sug_itemid = " + typeId, out var keywords);
            Assert.Null(keywords);
            // The log still holds an entry with the deleted type's name.
            Assert.Contains(Logs(typeId), l => l.Contains(name));
        }

        [Fact]
        public void EmptyOrRepeatedNamesAreRefused()
        {
            var form = new FormItemTypes();
            string name = Unique("أرز"), englishName = Unique("Rice");
            Assert.True(form.AddItemType(null, name, englishName, out long typeId, out string message), message);

            // A name of spaces only is refused.
            Assert.False(form.AddItemType(null, "  ", "", out _, out message));
            // The same name in another spelling of alef, and the same English name, are repeats.
            Assert.False(form.AddItemType(null, name.Replace("أ", "ا"), "", out _, out message));
            // A new Arabic name paired with an English name already in use is refused.
            Assert.False(form.AddItemType(null, Unique("نوع"), englishName, out _, out message));
            // A name in another case is a repeat too.
            string latinName = Unique("Rice");
            // Added first, so the lower-case copy below has something to repeat.
            Assert.True(form.AddItemType(null, latinName, "", out _, out message), message);
            Assert.False(form.AddItemType(null, latinName.ToLowerInvariant(), "", out _, out message));
            // Renaming to empty names is refused too.
            Assert.False(form.RenameItemType(typeId, "", "", out message));
            // Under another parent the name is free.
            Assert.True(form.AddItemType(typeId, name, englishName, out _, out message), message);
        }

        [Fact]
        public void TypeWithSubTypesOrUsedByAProductLineIsNotDeleted()
        {
            var form = new FormItemTypes();
            Assert.True(form.AddItemType(null, Unique("حلويات"), "", out long parentId, out string message), message);
            Assert.True(form.AddItemType(parentId, Unique("شوكولاتة"), "", out long childId, out message), message);
            // The child becomes the primary type of a product line, which blocks its delete.
            var productLine = new ClsFenmevik.ClsProductLines(CGlobal.GetNextId(ClsFenmevik.Table_Names.productLines)) { pl_name = Unique("منتج"), pl_prim_type = childId };
            Assert.True(productLine.Add());

            // The parent is refused because it has a sub-type, with the TypeParent message.
            Assert.False(form.DeleteItemType(parentId, out message));
            Assert.Equal(CGlobal.ErrorMessages.TypeParent, message);
            // The child has no sub-types, so its refusal comes from the product line.
            Assert.False(form.DeleteItemType(childId, out message));
            // Both refused deletes left their rows in place.
            Assert.NotNull(Read(parentId));
            Assert.NotNull(Read(childId));
        }
    }
}
