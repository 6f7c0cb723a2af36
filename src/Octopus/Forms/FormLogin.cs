/*
 * Checks an entered login and password against the employee rows that share that login. On the
 * first row whose stored password equals the typed text, it stores emp_id in employeeId and closes
 * with DialogResult.OK. When no row matches, it warns, clears the password and puts the focus back
 * on it. Database errors are logged and reported. Cancel closes with DialogResult.Cancel.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Octopus.Forms
{
    /// <summary>
    /// Asks for the login name and password of an employee (employee.emp_login, emp_pwd).
    /// Closes with OK and employeeId when they match; a wrong entry is refused with a message.
    /// </summary>
    public partial class FormLogin : Form
    {
        /// <summary>
        /// Holds a value only after the form closes with OK; otherwise it keeps its default of 0.
        /// </summary>
        public long employeeId;

        public FormLogin()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ClsFenmevik.ConnectionString))
                using (SqlCommand command = new SqlCommand("SELECT emp_id, emp_pwd FROM employee WHERE emp_login = @login", connection))
                {
                    // Only the login is trimmed; the password is compared exactly as typed.
                    command.Parameters.AddWithValue("@login", txtLogin.Text.Trim());
                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // Several rows may carry the same login, so each one is tried in order
                        // until one matches.
                        while (reader.Read())
                        {
                            if (reader["emp_pwd"].ToString() == txtPassword.Text)
                            {
                                employeeId = Convert.ToInt64(reader["emp_id"]);
                                DialogResult = DialogResult.OK;
                                Close();
                                // Returning here skips the failure message below, while the using
                                // blocks still dispose of the reader, the command and the
                                // connection.
                                return;
                            }
                        }
                    }
                }
                MessageBox.Show("اسم المستخدم أو كلمة المرور غير صحيحة", "تسجيل الدخول", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                txtPassword.Clear();
                txtPassword.Focus();
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("تعذر الاتصال بقاعدة البيانات", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
