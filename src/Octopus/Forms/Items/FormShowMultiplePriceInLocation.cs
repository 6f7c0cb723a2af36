using Octopus.BusinessLogic.Services;
using System;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// The prices of one pulled product in each of its shop's locations, as the online server
    /// has them.
    /// </summary>
    public partial class FormShowMultiplePriceInLocation : Form
    {
        public FormShowMultiplePriceInLocation(int productId)
        {
            InitializeComponent();
            try
            {
                dgvPrices.DataSource = new ProductDataOnLine().GetMultiplePriceLocations(productId);
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء تحميل أسعار المواقع", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
    }
}
