/*
 * Seeds sliders and their images straight into the database, then drives FormSlider and
 * SliderSerivce and reads SliderImage back to see what was saved. AddSlider and StoredUrls agree
 * on order: images are numbered from 1 in argument order and read back sorted by that number.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Octopus.BusinessLogic.Services;
using Octopus.Forms.Slider;
using Octopus.Models.Slider;
using Xunit;

namespace Octopus.Tests
{
    /// <summary>
    /// The slider screen reads a slider's images from the web API and saves the edited list back;
    /// the web API's 401 is answered by a token refresh and a retry.
    /// </summary>
    [Collection("database")]
    public class SliderTests
    {
        public SliderTests() { TestDatabase.Connect(); }

        static int AddSlider(params string[] urls)
        {
            // @@IDENTITY returns the id the insert generated, and the random suffix keeps slider
            // names distinct.
            int id = Convert.ToInt32(TestDatabase.Scalar("INSERT INTO Slider (s_name, s_status) VALUES (@n, 1); SELECT @@IDENTITY", ("@n", "شريحة " + Guid.NewGuid().ToString("N").Substring(0, 6))));
            for (int i = 0; i < urls.Length; i++)
                TestDatabase.Scalar("INSERT INTO SliderImage (s_img_url, s_img_order, s_id) VALUES (@u, @o, @s)", ("@u", urls[i]), ("@o", i + 1), ("@s", id));
            return id;
        }

        static string[] StoredUrls(int sliderId)
        {
            // Opens its own connection for each call and closes it when done, so it reads what the
            // form has already saved.
            using (var connection = new SqlConnection(CGlobal.ConnectionString))
            using (var command = new SqlCommand("SELECT s_img_url FROM SliderImage WHERE s_id = @s ORDER BY s_img_order", connection))
            {
                command.Parameters.AddWithValue("@s", sliderId);
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    var urls = new System.Collections.Generic.List<string>();
                    while (reader.Read()) urls.Add(reader.GetString(0));
                    return urls.ToArray();
                }
            }
        }

        [Fact]
        public void ShowAndUpdateSliderImages()
        {
            int slider = AddSlider("http://127.0.0.1/a.png", "http://127.0.0.1/b.png");
            using (var form = new FormSlider())
            {
                form.Show();
                Assert.True(form.ShowSlider(slider));
                var grid = (DataGridView)form.Controls.Find("dgvImages", true).Single();
                // The grid's trailing placeholder for a new row is skipped, leaving the two seeded
                // URLs in their order.
                Assert.Equal(new[] { "http://127.0.0.1/a.png", "http://127.0.0.1/b.png" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["SliderImageUrl"].Value));

                var images = (System.ComponentModel.BindingList<SliderImageModel>)grid.DataSource;
                // a.png is removed, c.png is added with order 1 and b.png is moved to order 2, so
                // the saved list reads c then b.
                images.RemoveAt(0);
                images.Add(new SliderImageModel { SliderImageUrl = "http://127.0.0.1/c.png", SliderImageOrder = 1 });
                images[0].SliderImageOrder = 2;
                // A non-null result means the save went through.
                Assert.NotNull(form.SaveSlider(out string message));
                Assert.Equal(new[] { "http://127.0.0.1/c.png", "http://127.0.0.1/b.png" }, StoredUrls(slider));
            }
        }

        [Fact]
        public void ImageWithoutUrlIsRefused()
        {
            int slider = AddSlider("http://127.0.0.1/d.png");
            using (var form = new FormSlider())
            {
                form.Show();
                Assert.True(form.ShowSlider(slider));
                var grid = (DataGridView)form.Controls.Find("dgvImages", true).Single();
                ((System.ComponentModel.BindingList<SliderImageModel>)grid.DataSource).Add(new SliderImageModel { SliderImageUrl = " ", SliderImageOrder = 2 });
                // The save is refused with a message, and the stored list stays as it was seeded.
                Assert.Null(form.SaveSlider(out string message));
                Assert.False(string.IsNullOrEmpty(message));
                Assert.Equal(new[] { "http://127.0.0.1/d.png" }, StoredUrls(slider));
            }
        }

        [Fact]
        public void UnauthorizedRequestRefreshesTokenAndRetries()
        {
            int slider = AddSlider("http://127.0.0.1/e.png");
            // Row 2 of config_settings holds the stored bearer token, and a stale one is planted
            // there before the call.
            TestDatabase.Scalar("UPDATE config_settings SET ctsett_description = N'Bearer stale-token' WHERE ctsett_id = 2");

            SliderModel read = new SliderSerivce().GetAllSliderImages(slider);

            Assert.Equal("http://127.0.0.1/e.png", Assert.Single(read.SliderImages).SliderImageUrl);
            // The call still returns the image, and the stored value is now a different bearer
            // token, so the refreshed token was written back.
            string stored = (string)TestDatabase.Scalar("SELECT ctsett_description FROM config_settings WHERE ctsett_id = 2");
            Assert.StartsWith("Bearer ", stored);
            Assert.NotEqual("Bearer stale-token", stored);
        }
    }
}
