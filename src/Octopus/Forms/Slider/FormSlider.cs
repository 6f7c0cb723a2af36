/*
 * Edits the image list of one slider held by the web API. On load, the slider records fill the
 * combo. Show reads the chosen slider through sliderSerivce into a BindingList bound to the grid,
 * and records its id. Adding, deleting and cell edits change that list in place. Save checks it
 * and sends the whole list back, then reloads it. sliderImages and sliderId stay unset until the
 * first successful Show, and until then Add and Delete do nothing and Save warns.
 */
using static ClsFenmevik;
using Octopus.BusinessLogic.Requests.Slider;
using Octopus.BusinessLogic.Services;
using Octopus.Classes;
using Octopus.Models.Slider;
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Octopus.Forms.Slider
{
    /// <summary>
    /// The slider of the web site (Slider module): the images of the chosen slider as the web API
    /// has them (SliderSerivce); the list is edited in the grid (address and order, rows added or
    /// removed) and saved back as a whole, and the selected image is shown.
    /// </summary>
    public partial class FormSlider : Form
    {
        private readonly SliderSerivce sliderSerivce = new SliderSerivce();
        /// <summary>
        /// The grid is bound to this list, so grid edits and the Add/Delete buttons all change the
        /// same objects.
        /// </summary>
        private BindingList<SliderImageModel> sliderImages;
        /// <summary>
        /// Save sends to the slider last shown, not to the one now selected in the combo.
        /// </summary>
        private int sliderId;

        public FormSlider()
        {
            InitializeComponent();
            new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.EditImages_2, ClsGlobal.Dictionary.Slider, false);
        }

        private void FormSlider_Load(object sender, EventArgs e)
        {
            try
            {
                ArrayList sliders;
                ClsSlider.Functions.GetRecords("1=1 ORDER BY s_id", out sliders);
                // Items bind by s_name and s_id; btnShow_Click unboxes SelectedValue as int.
                cmbSlider.DisplayMember = "s_name";
                cmbSlider.ValueMember = "s_id";
                cmbSlider.DataSource = sliders;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormSlider_Load");
                MessageBox.Show("حدث خطا اثناء تحميل شرائح العرض", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Reads the slider's images from the web API into the grid; false when none came back.
        /// </summary>
        public bool ShowSlider(int sliderId)
        {
            SliderModel slider = sliderSerivce.GetAllSliderImages(sliderId);
            // On failure the earlier list, id and grid are left as they were.
            if (slider == null)
                return false;
            this.sliderId = sliderId;
            // A null image list becomes an empty one, sorted by order; the new list replaces the
            // old, so unsaved edits are dropped.
            sliderImages = new BindingList<SliderImageModel>((slider.SliderImages ?? new System.Collections.Generic.List<SliderImageModel>()).OrderBy(x => x.SliderImageOrder).ToList());
            dgvImages.DataSource = sliderImages;
            dgvImages.Columns["SliderImageId"].Visible = false;
            dgvImages.Columns["SliderImageUrl"].HeaderText = "رابط الصورة";
            dgvImages.Columns["SliderImageOrder"].HeaderText = "الترتيب";
            dgvImages.Columns["SliderImageUrl"].Width = 300;
            // Refreshes the preview for the current row of the new list.
            dgvImages_SelectionChanged(dgvImages, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Sends the grid's images as the slider's new image list; null with a message when an
        /// image has no address or the web API did not answer.
        /// </summary>
        public SliderModel SaveSlider(out string message)
        {
            message = null;
            if (sliderImages == null)
            {
                message = "من فضلك اختر شريحة العرض";
                return null;
            }
            // Commits a cell still being edited, so the last typed value is in the list before it
            // is checked.
            dgvImages.EndEdit();
            // Every image needs a non-blank address; order values are not checked here.
            if (sliderImages.Any(x => string.IsNullOrWhiteSpace(x.SliderImageUrl)))
            {
                message = "من فضلك ادخل رابط كل صورة";
                return null;
            }
            // The whole list is sent, so rows deleted in the grid are simply absent from the
            // request.
            SliderModel slider = sliderSerivce.UpdateSliderImages(sliderId, new SliderUpdateRequest() { sliderImages = sliderImages.ToList() });
            if (slider == null)
            {
                message = "تعذر حفظ صور شريحة العرض";
                return null;
            }
            return slider;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (cmbSlider.SelectedValue == null)
                return;
            if (!ShowSlider((int)cmbSlider.SelectedValue))
                MessageBox.Show("تعذر قراءة صور شريحة العرض", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string message;
            SliderModel slider = SaveSlider(out message);
            if (slider == null)
            {
                MessageBox.Show(message, CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            // Reloads from the web API so the grid shows what was saved; the result of the reload
            // is not checked.
            ShowSlider(sliderId);
            MessageBox.Show("تم حفظ صور شريحة العرض", ClsGlobal.InterfaceSettings.applicationName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        private void btnAddImage_Click(object sender, EventArgs e)
        {
            if (sliderImages == null)
                return;
            // The new order is one past the highest, not the count: orders 1, 3 and 7 give 8, and
            // an empty list gives 1.
            sliderImages.Add(new SliderImageModel() { SliderImageOrder = sliderImages.Count == 0 ? 1 : sliderImages.Max(x => x.SliderImageOrder) + 1 });
            // Moves to the new row's address cell and opens it for typing.
            dgvImages.CurrentCell = dgvImages.Rows[dgvImages.Rows.Count - 1].Cells["SliderImageUrl"];
            dgvImages.Focus();
            dgvImages.BeginEdit(true);
        }

        private void btnDeleteImage_Click(object sender, EventArgs e)
        {
            // Removes the image only from the bound list; nothing reaches the web API until Save.
            if (sliderImages != null && dgvImages.CurrentRow?.DataBoundItem is SliderImageModel image)
                sliderImages.Remove(image);
        }

        private void dgvImages_SelectionChanged(object sender, EventArgs e)
        {
            SliderImageModel image = dgvImages.CurrentRow?.DataBoundItem as SliderImageModel;
            // No download is tried for a blank address; a null result from GetImageFromUrl clears
            // the preview.
            ProductImageFromFtp read = image == null || string.IsNullOrWhiteSpace(image.SliderImageUrl) ? null : CGlobal.GetImageFromUrl(image.SliderImageUrl, false);
            picImage.Image = read?.Image;
        }

        private void dgvImages_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Raised when a typed value cannot be converted for its column; handling the event
            // replaces the grid's default error dialog.
            MessageBox.Show("الترتيب يجب أن يكون رقما", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
    }
}
