/*
 * Shows the change log of one product line in a read-only grid. The window title gets the product
 * line's name when its record loads. The grid columns pick the date, employee name and description
 * from the query result by column name.
 */
using static ClsFenmevik;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// The change log (ProductlineLogs) of one product line, newest first.
    /// </summary>
    public partial class FormProductLinelogs : Form
    {
        public FormProductLinelogs(long productLineId)
        {
            InitializeComponent();
            ClsProductLines productLine = new ClsProductLines(productLineId);
            if (productLine.GetRecord())
                Text = Text + " : " + productLine.pl_name;
            // The left join keeps log rows whose employee is missing, with a blank name. Rows with
            // the same date are ordered by log id, newest first.
            dgvLogs.DataSource = ParameterizedQuery.Read(@"select l.pllog_logdate, e.emp_name, l.pllog_desc
                                   from ProductlineLogs l left join employee e on e.emp_id = l.pllog_emp_id
                                   where l.pllog_plid = @pl_id
                                   order by l.pllog_logdate desc, l.pllog_id desc", new SqlParameter("@pl_id", productLineId));
        }
    }
}
