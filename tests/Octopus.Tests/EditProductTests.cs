/*
 * Tests that drive the product edit form through its controls against the connected test database.
 * Each test builds its own product line, excel product and related rows, with names carrying a
 * random key. It then opens the form, either directly or through the excel products search, and
 * fills boxes and clicks buttons. Finally it reads back records, attribute values and log texts.
 * Message boxes and dialogs that a click opens are caught by MessageBoxes.Answer, which hands each
 * dialog to a callback and returns the texts of the boxes shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Octopus.Classes;
using Octopus.Forms.Items;
using Xunit;
using static ClsFenmevik;

namespace Octopus.Tests
{
    /// <summary>
    /// FormEditProduct driven through its controls: a new product of a product line, an excel
    /// product opened from the excel products search, edited and saved, an offer made of it, the
    /// prices of a linked product per location and its deletion, then the checks a save and a
    /// delete rest on.
    /// </summary>
    [Collection("database")]
    public class EditProductTests
    {
        /// <summary>
        /// Every attribute and value row these tests add uses Kind and Attributes as its luv and
        /// title ids, so the values from NewExcelProduct match the attribute that NewLine
        /// registers.
        /// </summary>
        const long Kind = 25, Attributes = 4;

        /// <summary>
        /// xUnit builds a new instance for each test, so the connection and current employee 1 are
        /// set again before every test.
        /// </summary>
        public EditProductTests()
        {
            TestDatabase.Connect();
            ClsGlobal.SharedData.currentEmployee = new ClsEmployee(1);
            ClsGlobal.SharedData.currentEmployee.GetRecord();
        }

        /// <summary>
        /// The Random is shared and static. Key returns an eight-digit number from 10000000 to
        /// 99999998, because Next's upper bound is exclusive. This keeps names distinct between
        /// runs, which matters because a save refuses an Arabic name that already exists.
        /// </summary>
        static readonly Random random = new Random();
        static string Key() => random.Next(10000000, 99999999).ToString();

        /// <summary>
        /// Controls.Find searches nested controls too. Taking [0] throws when no control has the
        /// name, and the cast throws when the control is of another type.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>
        /// A company, brand and product line whose primary item type is a third-level type, with
        /// the attribute "النوع" and its values "سائل" and "بودرة".
        /// </summary>
        static ClsProductLines NewLine(string key)
        {
            // parent starts null, so the first type is top-level. Each later type is made a child
            // of the one before it, so after the loop parent holds the third-level type id.
            long? parent = null;
            foreach (string name in new[] { "أغذية ", "زيوت ", "زيت طعام " })
            {
                var type = new ClsItem_Type(CGlobal.GetNextId(Table_Names.Item_Type)) { type = name + key, type_EnName = "Type " + key, Type_Parent = parent };
                Assert.True(type.Add());
                parent = type.type_id;
            }
            // The loop chains company, brand and product lines in the same way. Only the last
            // line, "منتج ", gets the primary type, and line ends as that line.
            ClsProductLines line = null;
            long? lineParent = null;
            foreach (string name in new[] { "شركة ", "ماركة ", "منتج " })
            {
                line = new ClsProductLines(CGlobal.GetNextId(Table_Names.productLines)) { pl_name = name + key, pl_EnName = "Line " + key, pl_parent = lineParent };
                if (name == "منتج ")
                    line.pl_prim_type = parent;
                Assert.True(line.Add());
                lineParent = line.pl_id;
            }
            // The attribute is registered on the product line before its two allowed values are
            // added.
            Assert.True(new ClsProductAttributes { pa_pl_id = line.pl_id, pa_luv_id = Kind, pa_title_id = Attributes }.Add());
            Assert.True(new ClsProductAttributeValues { pav_pl_id = line.pl_id, pav_luv_id = Kind, pav_title_id = Attributes, pav_value = "سائل", pav_value_en = "Liquid" }.Add());
            Assert.True(new ClsProductAttributeValues { pav_pl_id = line.pl_id, pav_luv_id = Kind, pav_title_id = Attributes, pav_value = "بودرة", pav_value_en = "Powder" }.Add());
            return line;
        }

        /// <summary>
        /// The English name is "Oil " plus the last word of the Arabic name, so "زيت 12345678"
        /// gives "Oil 12345678". Every product made here starts with the single value "سائل".
        /// </summary>
        static ClsExcelproducts NewExcelProduct(ClsProductLines line, string name, string gtin = null)
        {
            var product = new ClsExcelproducts(CGlobal.GetNextId(Table_Names.excelproducts))
            {
                ep_arabicName = name, ep_englishName = "Oil " + name.Split(' ').Last(), ep_Barcode = gtin, ep_productLine = line.pl_id
            };
            Assert.True(product.Add());
            Assert.True(new ClsExcelProductValues(product.ep_id, line.pl_id, Kind, Attributes, "سائل") { epv_pav_value_en = "Liquid" }.Add());
            return product;
        }

        static ClsExcelproducts Read(long id)
        {
            // The filter is built by concatenating the numeric id. The delete tests expect this to
            // give null once the row is gone.
            ClsExcelproducts.Functions.GetRecord("ep_id = " + id, out ClsExcelproducts product);
            return product;
        }

        /// <summary>
        /// Returns the Arabic attribute values stored for the excel product, in the order the
        /// records come back.
        /// </summary>
        static string[] Values(long id)
        {
            ClsExcelProductValues.Functions.GetRecords("epv_ep_id = " + id, out ArrayList values);
            return values.Cast<ClsExcelProductValues>().Select(v => v.epv_pav_value).ToArray();
        }

        /// <summary>
        /// Returns the description texts of every log row recorded against the excel product.
        /// </summary>
        static string[] Logs(long id)
        {
            ClsProductLogs.Functions.GetRecords("plog_ep_id = " + id, out ArrayList logs);
            return logs.Cast<ClsProductLogs>().Select(l => l.plog_desc).ToArray();
        }

        /// <summary>
        /// Returns the same form so that a test can show it and bind it in a using statement in one
        /// expression.
        /// </summary>
        static FormEditProduct Show(FormEditProduct form)
        {
            form.Show();
            return form;
        }

        /// <summary>
        /// The excel product as FormExtendedExcelProducts opens it.
        /// </summary>
        static FormEditProduct Open(long productId)
        {
            // The search form is disposed as soon as CreateEditForm returns, and the edit form it
            // made is used without it.
            using (var search = new FormExtendedExcelProducts())
                return Show(search.CreateEditForm(productId));
        }

        /// <summary>
        /// Presses the named button inside MessageBoxes.Answer. onDialog receives any form the
        /// click opens, and the result is the list of message texts shown.
        /// </summary>
        static List<string> Click(Form form, string button, Action<Form> onDialog = null) =>
            MessageBoxes.Answer(() => Find<Button>(form, button).PerformClick(), onDialog);

        [Fact]
        public void NewProductOfALineIsSavedWithItsValueAndLogs()
        {
            string key = Key();
            var line = NewLine(key);
            long id;
            using (var form = Show(new FormEditProduct(line)))
            {
                // A form built from a product line preselects that line and labels its first
                // attribute from the line's "النوع" attribute.
                Assert.Equal(line.pl_id, Convert.ToInt64(Find<ComboBox>(form, "cb_SonProduct").SelectedValue));
                Assert.Equal("النوع:", Find<Label>(form, "lb_value1").Text);
                Find<TextBox>(form, "txtnameAR").Text = "زيت " + key;
                Find<TextBox>(form, "txtnameEN").Text = "Oil " + key;
                // The attribute combo is selected by its value string, so "بودرة" must be one of
                // the line's values.
                Find<ComboBox>(form, "cb_value1").SelectedValue = "بودرة";

                var shown = Click(form, "btn_save");

                Assert.Contains("تم الحفظ", shown);
                // txtExcelProductId is filled with the new id only after a successful save; the
                // refusal test expects it to stay empty.
                id = long.Parse(Find<TextBox>(form, "txtExcelProductId").Text);
            }
            var saved = Read(id);
            Assert.Equal("زيت " + key, saved.ep_arabicName);
            Assert.Equal(line.pl_id, saved.ep_productLine);
            Assert.Equal(new[] { "بودرة" }, Values(id));
            Assert.Contains(Logs(id), l => l.Contains("تم إضافة الاسم العربي لأول مرة"));
        }

        [Fact]
        public void OpenedProductShowsItsDataAndIsSavedEdited()
        {
            string key = Key();
            var line = NewLine(key);
            var product = NewExcelProduct(line, "زيت " + key);
            using (var form = Open(product.ep_id))
            {
                Assert.Equal("زيت " + key, Find<TextBox>(form, "txtnameAR").Text);
                Assert.Equal(line.pl_id, Convert.ToInt64(Find<ComboBox>(form, "cb_SonProduct").SelectedValue));
                // The stored value "سائل" is shown on open, and selecting "بودرة" then replaces it
                // on save.
                Assert.Equal("سائل", Find<ComboBox>(form, "cb_value1").Text);

                Find<TextBox>(form, "txtnameAR").Text = "زيت ذرة " + key;
                Find<ComboBox>(form, "cb_value1").SelectedValue = "بودرة";
                Assert.Contains("تم الحفظ", Click(form, "btn_save"));
            }
            Assert.Equal("زيت ذرة " + key, Read(product.ep_id).ep_arabicName);
            Assert.Equal(new[] { "بودرة" }, Values(product.ep_id));
            // The change log must mention the change of the Arabic name and contain the new name.
            Assert.Contains(Logs(product.ep_id), l => l.Contains("تم تغيير الاسم العربي من") && l.Contains("زيت ذرة " + key));
        }

        /// <summary>
        /// Each row sets one box to a failing value. In the third row {key} is replaced so the name
        /// equals the existing product's Arabic name.
        /// </summary>
        [Theory]
        [InlineData("txtnameAR", "", "يرجاء ادخال الاسم بالعربي")]
        [InlineData("txt_GTIN", "12345678", "هذا ال GTIN 12345678 غير صحيح")]
        [InlineData("txtnameAR", "زيت {key}", "الاسم العربي موجود مسبقا برجاء تغييره")]
        public void SaveRefusesAProductFailingItsChecks(string box, string value, string expected)
        {
            string key = Key();
            var line = NewLine(key);
            NewExcelProduct(line, "زيت " + key);
            using (var form = Show(new FormEditProduct(line)))
            {
                Find<TextBox>(form, "txtnameAR").Text = "زيت جديد " + key;
                Find<TextBox>(form, "txtnameEN").Text = "New Oil " + key;
                // This runs after the valid names are set, so in the txtnameAR rows it overwrites
                // the valid Arabic name.
                Find<TextBox>(form, box).Text = value.Replace("{key}", key);

                var shown = Click(form, "btn_save");

                // Exactly one message is expected, the refusal, with no save confirmation after
                // it.
                Assert.Equal(new[] { expected }, shown);
                Assert.Equal("", Find<TextBox>(form, "txtExcelProductId").Text);
            }
            ClsExcelproducts.Functions.GetRecords("ep_productLine = " + line.pl_id, out ArrayList products);
            // Only the product from NewExcelProduct exists under the line, so the refused save
            // added no row.
            Assert.Single(products);
        }

        [Fact]
        public void OfferIsMadeOfTheOpenedProductWithANewValue()
        {
            string key = Key();
            var line = NewLine(key);
            var product = NewExcelProduct(line, "زيت " + key);
            using (var form = Open(product.ep_id))
            {
                // The offer dialog searches for the product, chooses it as base, puts "بودرة" as
                // the first attribute row's new value, names the offer and saves it.
                var shown = Click(form, "btnMakeOffer", offer =>
                {
                    Find<TextBox>(offer, "txtSearch").Text = "زيت " + key;
                    Find<Button>(offer, "btnSearch").PerformClick();
                    Find<Button>(offer, "btnChooseBase").PerformClick();
                    Find<DataGridView>(offer, "dgvAttributes").Rows[0].Cells["colNewValue"].Value = "بودرة";
                    Find<TextBox>(offer, "txtNameAr").Text = "عرض زيت " + key;
                    Find<Button>(offer, "btnSave").PerformClick();
                });
                Assert.Equal(new[] { "تم حفظ العرض" }, shown);
            }
            // The offer is found as the excel product whose parent id is the opened product.
            ClsExcelproducts.Functions.GetRecord("ep_parentID = " + product.ep_id, out ClsExcelproducts offerProduct);
            Assert.Equal("عرض زيت " + key, offerProduct.ep_arabicName);
            // ep_isOffer holds OfferType.NewSize cast to byte.
            Assert.Equal((byte?)ClsGlobal.OfferType.NewSize, offerProduct.ep_isOffer);
            Assert.Equal(new[] { "بودرة" }, Values(offerProduct.ep_id));
        }

        [Fact]
        public void PricesOfALinkedProductAreShownPerLocation()
        {
            string key = Key();
            var product = NewExcelProduct(NewLine(key), "زيت " + key);
            // The site product is linked to the excel product through p_excelproduct_id.
            var linked = new ClsProduct { p_title_ar = "زيت موقع " + key, p_code = "62" + key, p_market_id = 14, p_excelproduct_id = product.ep_id };
            Assert.True(linked.Add());
            // Two price rows for the same product and market 14, with different second arguments;
            // the dialog is expected to list them in this order.
            Assert.True(new ClsMultiple_price_instashop(linked.p_id, 71, 14) { mpi_p_price = 30.5m, mpi_Creation_date = DateTime.Now }.Add());
            Assert.True(new ClsMultiple_price_instashop(linked.p_id, 72, 14) { mpi_p_price = 31.75m, mpi_Creation_date = DateTime.Now }.Add());
            using (var form = Open(product.ep_id))
            {
                var grid = Find<DataGridView>(form, "dgv_ProductItems");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["dgv_col_prodID"].Value) == linked.p_id);
                object[] prices = null;
                // The grid's own click event, as a click on the row's location button raises it.
                var raise = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic);
                // The callback reads every Price cell of the prices dialog and closes it. An empty
                // shown list means no message box appeared.
                var shown = MessageBoxes.Answer(() => raise.Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["location"].Index, row.Index) }), dialog =>
                {
                    prices = Find<DataGridView>(dialog, "dgvPrices").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Price"].Value).ToArray();
                    dialog.Close();
                });
                Assert.Empty(shown);
                Assert.Equal(new object[] { 30.5m, 31.75m }, prices);
            }
        }

        [Fact]
        public void DeletedProductIsUnlinkedRemovedAndDroppedFromTheSearch()
        {
            string key = Key();
            var product = NewExcelProduct(NewLine(key), "زيت " + key);
            var linked = new ClsProduct { p_title_ar = "زيت موقع " + key, p_market_id = 14, p_excelproduct_id = product.ep_id };
            Assert.True(linked.Add());
            using (var search = new FormExtendedExcelProducts())
            {
                search.Show();
                Find<TextBox>(search, "txtName").Text = "زيت " + key;
                // search_btn is reached as a field of the form, not through Find.
                search.search_btn.PerformClick();
                var found = Find<DataGridView>(search, "dgvProducts");
                // Setting the current cell to the first result makes btnOpen open that product.
                found.CurrentCell = found.Rows[0].Cells[0];

                // The edit form opens as a dialog; the callback deletes the product and closes the
                // form.
                var shown = Click(search, "btnOpen", edit =>
                {
                    Find<Button>(edit, "btn_deleteproduct").PerformClick();
                    edit.Close();
                });

                Assert.Contains("تم الحذف", shown);
                // After the delete, the search grid no longer holds the removed product.
                Assert.Equal(0, found.Rows.Count);
            }
            Assert.Null(Read(product.ep_id));
            var unlinked = new ClsProduct(linked.p_id);
            Assert.True(unlinked.GetRecord());
            // Deleting the excel product clears the link on the site product rather than removing
            // that product.
            Assert.Null(unlinked.p_excelproduct_id);
            // The log text has two spaces after "حذف السلعة".
            Assert.Contains(Logs(product.ep_id), l => l.Contains("حذف السلعة  [ زيت " + key));
        }

        [Fact]
        public void ImageOpenedFromTheImagesWindowIsPaintedInTheZoomWindow()
        {
            string key = Key();
            var product = NewExcelProduct(NewLine(key), "زيت " + key);
            // Images are read relative to CGlobal.ImageBasePath, so the test points it at a
            // temporary folder holding the file.
            CGlobal.ImageBasePath = Path.Combine(Path.GetTempPath(), "octopus-test-images");
            Directory.CreateDirectory(CGlobal.ImageBasePath);
            // A new Bitmap starts with all pixels zero. JPEG keeps no alpha, so the saved image is
            // black.
            using (var black = new Bitmap(300, 200))
                black.Save(Path.Combine(CGlobal.ImageBasePath, key + ".jpg"), ImageFormat.Jpeg);
            Assert.True(new ClsExcelproducts_images { ep_img_epid = product.ep_id, ep_img_path = key + ".jpg" }.Add());
            Color painted = Color.Empty;
            using (var images = new FormEditimage(product.ep_id))
            {
                images.Show();
                var list = Find<ListView>(images, "lvImages");
                // Pumps messages for up to 100 × 20 ms, about two seconds, until the list has an
                // item.
                for (int i = 0; i < 100 && list.Items.Count == 0; i++) { Application.DoEvents(); Thread.Sleep(20); }
                list.Items[0].Selected = true;
                // The list's own activate event, as a double-click on the image raises it; the
                // picture is read from the screen once the zoom window has been painted.
                var raise = typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic);
                MessageBoxes.Answer(() => raise.Invoke(list, new object[] { EventArgs.Empty }), zoom =>
                {
                    // About 400 ms of pumped messages lets the zoom window paint before the screen
                    // is read.
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(20); }
                    using (var screen = new Bitmap(1, 1))
                    using (var graphics = Graphics.FromImage(screen))
                    {
                        // Copies one screen pixel at point (150, 100) of the zoom window's first
                        // control.
                        graphics.CopyFromScreen(zoom.Controls[0].PointToScreen(new Point(150, 100)), Point.Empty, new Size(1, 1));
                        painted = screen.GetPixel(0, 0);
                    }
                    zoom.Close();
                });
            }
            // A brightness under 0.1 counts as black; the color is the failure message.
            Assert.True(painted.GetBrightness() < 0.1, painted.ToString());
        }

        [Fact]
        public void ProductIsDeletedWithTheSearchNotOpen()
        {
            string key = Key();
            var product = NewExcelProduct(NewLine(key), "زيت " + key);
            using (var form = Open(product.ep_id))
                Assert.Contains("تم الحذف", Click(form, "btn_deleteproduct"));
            Assert.Null(Read(product.ep_id));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ProductOfATopLevelLineOpens(bool withType)
        {
            string key = Key();
            // The type and the line have no parent. The line gets the type as primary type only
            // when withType is true.
            var type = new ClsItem_Type(CGlobal.GetNextId(Table_Names.Item_Type)) { type = "أغذية " + key, type_EnName = "Type " + key };
            Assert.True(type.Add());
            var line = new ClsProductLines(CGlobal.GetNextId(Table_Names.productLines)) { pl_name = "شركة " + key, pl_EnName = "Line " + key, pl_prim_type = withType ? type.type_id : (long?)null };
            Assert.True(line.Add());
            var product = NewExcelProduct(line, "زيت " + key);
            using (var search = new FormExtendedExcelProducts())
            using (var form = search.CreateEditForm(product.ep_id))
            {
                // Showing the form must raise no message box in either case.
                Assert.Empty(MessageBoxes.Answer(form.Show));
                Assert.Equal("زيت " + key, Find<TextBox>(form, "txtnameAR").Text);
            }
        }

        [Theory]
        [InlineData("cart", "هذه السلعة مستخدمة في سلة المشتريات لمجموعة من المستخدمين ولا يمكن حذفها")]
        [InlineData("favourite", "هذه السلعة مستخدمة كسلعة مفضلة لمستخدمين الموبايل ابليكيشن ولا يمكن حذفها")]
        [InlineData("offer", " هذه السلعة مستخدمة كسلعة في عرض ولا يمكن حذفها")]
        public void ProductInUseIsNotDeleted(string use, string expected)
        {
            string key = Key();
            var line = NewLine(key);
            var product = NewExcelProduct(line, "زيت " + key);
            // The cart row is inserted with raw SQL, with the excel product id as cartpr_pr_id.
            if (use == "cart")
                Assert.True(sqlEngine.NonQueryCommand("INSERT INTO cart_list_products (cartpr_pr_id, cartpr_market_id, cartpr_ucartl_id, cartpr_qty, cartpr_is_Sold) VALUES (" + product.ep_id + ", 14, 1, 1, 0)"));
            if (use == "favourite")
                Assert.True(new ClsWeb_user_fav_products { wufp_w_user_id = 1, wufp_ep_id = product.ep_id, wufp_Is_Fav = true }.Add());
            if (use == "offer")
                Assert.True(new ClsExcelproducts(CGlobal.GetNextId(Table_Names.excelproducts)) { ep_arabicName = "عرض " + key, ep_parentID = product.ep_id, ep_isOffer = 1 }.Add());
            using (var form = Open(product.ep_id))
                Assert.Equal(new[] { expected }, Click(form, "btn_deleteproduct"));
            Assert.NotNull(Read(product.ep_id));
        }
    }
}
