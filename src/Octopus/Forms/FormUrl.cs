/*
 * Fills a read-only, multi-line text box with one entry per line, either from a table's "p_url"
 * column or from a list of strings. Each constructor calls InitializeComponent first, because the
 * text box and label are created there.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
																			
namespace Octopus.Forms
{
    public partial class FormUrl : Form
    {
        public FormUrl(DataTable Links)
        {
            this.InitializeComponent();

            String textLinks = String.Empty;
            if (Links != null)
            {
                if (Links.Rows.Count > 0)
                {
                    String newline = Environment.NewLine;
                    foreach (DataRow row in Links.Rows)
                    {
                        // A DBNull URL becomes an empty line, and the text always ends with a
                        // newline.
                        textLinks += row["p_url"]?.ToString() + newline;
                    }
                    txt_Links.Text = textLinks;
                }
                else
                {
                    // An empty table gets the same fixed message as a null one.
                    txt_Links.Text = "لا يوجد روابط لهذه السلعة";
                }
            }
            else
            {
                txt_Links.Text = "لا يوجد روابط لهذه السلعة";
            }


        }





        public FormUrl(List<string> Data,string formName = "GTINs",string labelName = "GTINs")
        {
            this.InitializeComponent();

            String textLinks = "";
           
                    // An empty list leaves the box blank.
                    foreach (string text in Data)
                    {
                        textLinks += text + Environment.NewLine;
                    }
                    txt_Links.Text = textLinks;
                    lbl_Link.Text = labelName;
                    this.Text = formName;
          
            

           

        }

    }
}
