/*
 * Searches product attribute values, in Arabic or English, for the typed text when the search
 * button is clicked. Each match is shown with its product line, that line's two parent levels and
 * the attribute name, and the number of matches is shown in the count label. Any failure is logged
 * and reported in a message box.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// Finds the attribute values (Arabic or English) that contain a text, with the product line
    /// and its parents they belong to.
    /// </summary>
    public partial class FormSearchInProductAttributeValues : Form
    {
        public FormSearchInProductAttributeValues()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Trimming first makes whitespace-only input count as empty; otherwise the pattern
                // would become "%%" and match every value.
                if (string.IsNullOrEmpty(txtSearch.Text.Trim()))
                {
                    MessageBox.Show("ادخل القيمة المراد البحث عنها", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                // The left joins keep products with fewer than two parent levels, leaving company
                // or brand empty. The aliases must match the grid columns' DataPropertyName,
                // because the grid does not generate columns itself.
                dgvValues.DataSource = ParameterizedQuery.Read(@"select level1.pl_name as company, level2.pl_name as brand, pl.pl_name as product,
                                   luv.luv_name as attribute, pav.pav_value, pav.pav_value_en
                                   from productAttributeValues pav
                                   inner join productLines pl on pl.pl_id = pav.pav_pl_id
                                   left join productLines level2 on level2.pl_id = pl.pl_parent
                                   left join productLines level1 on level1.pl_id = level2.pl_parent
                                   inner join lookup_values luv on luv.luv_id = pav.pav_luv_id and luv.luv_title_id = pav.pav_title_id
                                   where pav.pav_value like @text or pav.pav_value_en like @text
                                   order by pl.pl_name, luv.luv_name, pav.pav_value",
                    new SqlParameter("@text", "%" + txtSearch.Text.Trim() + "%"));
                // The row count equals the match count only because AllowUserToAddRows is false,
                // so no blank entry row is added.
                lblCount.Text = dgvValues.Rows.Count.ToString();
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء البحث في قيم المواصفات", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
    }
}
