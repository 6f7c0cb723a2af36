/*
 * Main window of the desktop client: it hosts every child screen inside one panel and drives the
 * side command menu, the module toolbar and several background timers. The constructor checks for
 * another running instance and sets up both database engines. It then builds the designer
 * controls, starts the replication check and shows the modal login, and only then starts the
 * session and discount timers. It exits on an id-registry conflict and finally calls
 * ProcessPermissions, which builds the toolbar, creates the child forms and docks them into
 * pnlFormHost. Toolbar and menu handlers clear and refill `menu`, bring one child form to the
 * front, and record the last-chosen screen in ClsGlobal.InterfaceSettings counters. Logging out
 * resets that shared state and runs Authenticate and ProcessPermissions again.
 */
using System;
using GenericGUI;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using GenericDBEngine;
using System.Media;
using System.Threading;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Octopus.Classes;
using Octopus.Forms.Items;
using Octopus.Forms.Notifications;
using static ClsFenmevik;
using Octopus.Forms.Reports;
using System.ServiceProcess;

namespace Octopus.Forms
{
    /// <summary>
    ///  شاشة ادارة الاوامر وشاشات الادخال والمحاور والأقسام
    /// </summary>
    public class FormParent : System.Windows.Forms.Form
    {
        /// <summary>
        /// Side command list drawn on pnlCommands; every module handler calls Clear and then Add,
        /// so it only ever holds the commands of the module opened last.
        /// </summary>
        private GenericGUI.MenuRTL menu;
        /// <summary>
        /// Loaded from the embedded "dong" resource in the constructor and kept for the lifetime of
        /// the window.
        /// </summary>
        private SoundPlayer alertSound;
        /// <summary>
        /// The child screens from here to formLogUsersActions are created in InitializeFormObjects
        /// and docked into pnlFormHost by InitializeChildren. Both run from ProcessPermissions, so
        /// every login builds a fresh set and replaces the references held here.
        /// </summary>
        public FormItemTypes formItemTypes;
        public FormEnableDisableBranches formEnableDisableBranches;
        public FormExecutetemporaryperations formExecutetemporaryperations;
        public FormProductLines formproductLines;
        public FormAds formAds;
        public FormAdsSearch FormAdsSearch;
        public FormExtendedExcelProducts formExtendedExcelProducts;
        public InsertToDbByMarketName insertToDbByMarketName;
        public FormLinkProducts takenProductsFromFiles;
        public ScanBarcodsByScanner scanBarcodsByScanner;
        public FormEmployeeFind formEmployeeFind;
        public FormEmployee formEmployee;
        public FormNotification formNotification;
        public FormNotificationsSearch formNotificationsSearch;
        public FormNotificationsEdit formNotificationsEdit;
        /// <summary>
        /// Exposed as properties rather than fields but filled and docked in the same way as the
        /// other child screens.
        /// </summary>
        public Octopus.Forms.Reports.Reports formReports { get; set; }
        public Slider.FormSlider formSlider { get; set; }
        public FormLogUsersActions formLogUsersActions;
        /// <summary>
        /// Re-entry guard for the branch check: isLogged_Tick sets it before calling
        /// CheckifBranchesEnabledOrDisabled, whose finally block clears it. A message box shown
        /// inside that check runs a modal loop in which the timer can tick again, and the guard
        /// makes such a tick skip the branch check.
        /// </summary>
        private static bool CheckBranchinProcess;
        private bool branchLocked; // under Mono a modal dialog disables the main form, so menu/pnlFormHost.Enabled can't tell the lock
        /// <summary>
        /// Becomes true only at the end of ProcessPermissions, once the toolbar and child forms
        /// exist, and both logout paths set it back to false before tearing the session down.
        /// </summary>
        private bool alertFree = false;
        /// <summary>
        /// Applied as the window's MinimumSize in the constructor, so the window can never be
        /// dragged smaller than 1000 by 700.
        /// </summary>
        private Size fixedSize = new Size(1000, 700);

        /// <summary>
        /// Designer container that owns the timers, image lists and tooltip, and is released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picA;
        private System.Windows.Forms.PictureBox picB;
        private System.Windows.Forms.PictureBox picC;
        private System.Windows.Forms.PictureBox picD;
        private System.Windows.Forms.Panel pnlHeadLeft;
        private System.Windows.Forms.Panel pnlModules;
        private System.Windows.Forms.Panel pnlFormHost;
        private System.Windows.Forms.Panel pnlAlertsArea;
        private System.Windows.Forms.ImageList imgLstModIcons;
        private System.Windows.Forms.Panel pnlTitleCommands;
        private System.Windows.Forms.Label lblAlerts;
        private System.Windows.Forms.Panel pnlSide;
        private System.Windows.Forms.Timer timAlerts;
        private System.Windows.Forms.TreeView treeViewAlerts;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlAllCommands;
        private System.Windows.Forms.LinkLabel lnkClientFind;
        private System.Windows.Forms.LinkLabel lnkEmployeeEdit;
        private System.Windows.Forms.LinkLabel lnkEmployeeFind;
        private System.Windows.Forms.LinkLabel lnkReports;
        private System.Windows.Forms.LinkLabel lnkShipmentEdit;
        private System.Windows.Forms.LinkLabel lnkShipmentFind;
        private System.Windows.Forms.LinkLabel lnkBranches;
        private System.Windows.Forms.LinkLabel lnkItemRelocation;
        private System.Windows.Forms.LinkLabel lnkItemTypes;
        private System.Windows.Forms.LinkLabel lnkItemEdit;
        private System.Windows.Forms.LinkLabel lnkItemFind;
        private System.Windows.Forms.LinkLabel lnkOrderEdit;
        private System.Windows.Forms.LinkLabel lnkOrderFind;
        private System.Windows.Forms.LinkLabel lnkInvoicesFind;
        private System.Windows.Forms.LinkLabel lnkNotesEdit;
        private System.Windows.Forms.LinkLabel lnkNotesFind;
        private System.Windows.Forms.LinkLabel lnkSupplierEdit;
        private System.Windows.Forms.LinkLabel lnkSupplierFind;
        private System.Windows.Forms.LinkLabel lnkClientEdit;
        private System.Windows.Forms.Label lblCommands;
        private System.Windows.Forms.Panel pnlCommandsArea;
        private System.Windows.Forms.Panel pnlCommands;
        private System.Windows.Forms.Panel pnlTitleAlerts;
        private System.Windows.Forms.Panel pnlHeadMid;
        private System.Windows.Forms.Panel pnlHeadRight;
        /// <summary>
        /// pnlUpdating and its marquee bar are shown by timReplication_Tick when the synchronizer
        /// starts and hidden by proc_Synchronizer_Exited.
        /// </summary>
        private System.Windows.Forms.ProgressBar prgUpdating;
        private System.Windows.Forms.Label lblUpdating;
        private System.Windows.Forms.Panel pnlUpdating;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Label lblUserName;
        /// <summary>
        /// Interval comes from CGlobal.SyncronizationPeriod in Replicate; it is disabled when
        /// synchronization is off.
        /// </summary>
        private System.Windows.Forms.Timer timReplication;
        /// <summary>
        /// EnableRaisingEvents and SynchronizingObject are set in the designer, so Exited is raised
        /// on the UI thread and can touch pnlUpdating directly.
        /// </summary>
        private System.Diagnostics.Process proc_Synchronizer;
        private System.Windows.Forms.ImageList imgLstInterface;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblDate;
        /// <summary>
        /// Enabled in the designer with a 1000 ms interval, so the date, time and Hijri labels
        /// refresh every second from the moment the window is built.
        /// </summary>
        private System.Windows.Forms.Timer timDate;
        private System.Windows.Forms.Label lblHijri;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.ToolStrip toolStripModules;
        /// <summary>
        /// Session watchdog at 60000 ms; its interval also sets the freshness limit used by
        /// update_active_state.
        /// </summary>
        private System.Windows.Forms.Timer isLogged;
        /// <summary>
        /// Ticks every 600000 ms (ten minutes), but the discount refresh it triggers runs at most
        /// once per 24 hours per branch.
        /// </summary>
        private System.Windows.Forms.Timer Check_pricediscount;
        /// <summary>
        /// Sits at the left edge of pnlModules; the constructor pads the tool strip by this
        /// button's right edge so the two do not overlap.
        /// </summary>
        private System.Windows.Forms.Button Update;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Order matters throughout: the database engines must exist before the login dialog and
        /// branch lookups, InitializeComponent must run before Replicate and Authenticate touch its
        /// controls, and currentEmployee and currentBranch must both be set before
        /// ProcessPermissions.
        /// </summary>
        public FormParent()
        {
            //Start Login----------------------

            if (ClsGlobal.PreviousInstance())
            {
                // A second copy of the program is refused before any database connection is
                // opened.
                ClsGlobal.Msg(ClsGlobal.Dictionary.Messeges.ErrorMesseges.PreviousInstance, ClsGlobal.Dictionary.Messeges.ErrorMesseges.Error, MessageBoxIcon.Error);

                ClsGlobal.ExitProgram();
            }
            // Two engines are prepared: one on CGlobal.ConnectionString and one on the second
            // server's connection string. InitializeFormObjects later hands both strings to the id
            // generator.
            ClsFenmevik.ConnectionString = CGlobal.ConnectionString;
            ClsFenmevik.sqlEngine = new SqlEngine(ClsFenmevik.ConnectionString);
            ClsValdaren_db1_server.ConnectionString = CGlobal.GarvolinServerConnectionString;
            ClsValdaren_db1_server.sqlEngine = new SqlEngine(ClsValdaren_db1_server.ConnectionString);
            // Creates all designer controls; everything below that references a control, a timer
            // or proc_Synchronizer depends on this call.
            InitializeComponent();

            alertSound = new SoundPlayer(Properties.Resources.dong);
            // Resolves this machine's branch id, which CGlobal.ThisBranch supplies further down
            // when currentBranch is loaded.
            CGlobal.GetBranchId();
            // Configures or disables the synchronizer timer before the login dialog is shown.
            Replicate();
            // Shows the modal login; a cancelled login ends the program here, so the code below
            // runs only with currentEmployee set.
            Authenticate();
            // The session watchdog and the discount check are started only after a successful
            // login; isLogged_Tick still checks for a null employee, because logout clears it
            // while the login dialog is open.
            isLogged.Start();
            Check_pricediscount.Start();
            // Both image base paths are read once per run and are not refreshed on later logins.
            CGlobal.ImageBasePath = CGlobal.GetImagPathFtp();
            CGlobal.CrawlerImageBasePath = CGlobal.GetCrawlerImagPathFtp();
            SqlDataReader IdRegistery;
            string regerror;
            // The returned reader lists one row per conflicting table and branch; it has to be
            // read before anything else uses the same connection.
            ClsGlobal.CheckIdRegisteryConflict(out IdRegistery, out regerror);
            var message = new StringBuilder();
            message.Append("Confilct exists in the following tables and branches:");
            // HasRows is checked before Read so an empty result never enters the loop; each row
            // adds a line such as "Table: x  Branch: (3) name".
            while (IdRegistery.HasRows && IdRegistery.Read())
            {
                message.Append("\n" + "Table: " + IdRegistery["tablename"].ToString()
                                  + "\t" + "Branch: (" + IdRegistery["br_id"].ToString() +") "+ IdRegistery["br_name"].ToString());
            }
            // Any conflict row stops start-up: the collected list is shown as a warning and the
            // program is asked to exit.
            if (IdRegistery.HasRows)
            {
                MessageBox.Show(message.ToString(), "Id Registery Table Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ClsGlobal.ExitProgram();
            }
            // The reader is closed explicitly on the path that continues.
            if (!IdRegistery.IsClosed)
                IdRegistery.Close();
            //End Login
            this.Hide();
            //Sizes
            this.MinimumSize = fixedSize;
            // Under Mono the right-to-left tool strip is laid out from the left, under the Update button.
            toolStripModules.Padding = new Padding(Update.Right, 0, 0, 0);

            //Texts
            this.Text = ClsGlobal.InterfaceSettings.applicationName
                + " v." + Application.ProductVersion;

            //Colors
            pnlUpdating.BackColor = Color.FromArgb(245, 231, 0);
            // The status bar labels share the same yellow as pnlUpdating so the bottom strip reads
            // as one band.
            lblUserName.BackColor = Color.FromArgb(245, 231, 0);
            lblBranch.BackColor = Color.FromArgb(245, 231, 0);
            lblDate.BackColor = Color.FromArgb(245, 231, 0);
            lblHijri.BackColor = Color.FromArgb(245, 231, 0);
            lblTime.BackColor = Color.FromArgb(245, 231, 0);

            //Command Menu
            menu = new MenuRTL(
                  pnlCommands,
                  ClsGlobal.InterfaceSettings.rightMenuSelectionColor,
                  ClsGlobal.InterfaceSettings.rightMenuItemColor);

            //Images
            ClsGlobal.ModuleIcons.Branches = imgLstModIcons.Images[2];
            // Icons are picked by position in imgLstModIcons, so each index must match the
            // designer's image order; for example 46 is the bell image used for Notifications and
            // 21 is the module frame. Some positions are shared on purpose by value: 9 serves
            // Invoices and Notes, 17 serves AccountingChart and Dailyincandexp, and 44 serves
            // EditImages_2 and AddBrandImage.
            ClsGlobal.ModuleIcons.Temp = imgLstModIcons.Images[50];
            ClsGlobal.ModuleIcons.Clients = imgLstModIcons.Images[6];
            ClsGlobal.ModuleIcons.Employees = imgLstModIcons.Images[15];
            ClsGlobal.ModuleIcons.Invoices = imgLstModIcons.Images[9];
            ClsGlobal.ModuleIcons.Items = imgLstModIcons.Images[1];
            ClsGlobal.ModuleIcons.Notes = imgLstModIcons.Images[9];
            ClsGlobal.ModuleIcons.Orders = imgLstModIcons.Images[0];
            ClsGlobal.ModuleIcons.Reports = imgLstModIcons.Images[4];
            ClsGlobal.ModuleIcons.Shipments = imgLstModIcons.Images[3];
            ClsGlobal.ModuleIcons.Suppliers = imgLstModIcons.Images[16];
            ClsGlobal.ModuleIcons.Relocation = imgLstModIcons.Images[13];

            ClsGlobal.ModuleIcons.Preferences = imgLstModIcons.Images[10];
            ClsGlobal.ModuleIcons.About = imgLstModIcons.Images[14];
            ClsGlobal.ModuleIcons.LogOut = imgLstModIcons.Images[11];
            ClsGlobal.ModuleIcons.Exit = imgLstModIcons.Images[12];

            ClsGlobal.ModuleIcons.PriceHistory = imgLstModIcons.Images[28];

            ClsGlobal.ModuleIcons.AccountingChart = imgLstModIcons.Images[17];
            ClsGlobal.ModuleIcons.AnnualAccounts = imgLstModIcons.Images[18];
            ClsGlobal.ModuleIcons.Journal = imgLstModIcons.Images[19];
            ClsGlobal.ModuleIcons.Adjustments = imgLstModIcons.Images[20];

            ClsGlobal.ModuleIcons.warehouseReports = imgLstModIcons.Images[27];

            ClsGlobal.ModuleIcons.dailyNotes = imgLstModIcons.Images[24];
            ClsGlobal.ModuleIcons.reportandinstall = imgLstModIcons.Images[22];
            ClsGlobal.ModuleIcons.Dailyincandexp = imgLstModIcons.Images[17];
            ClsGlobal.ModuleIcons.deliveryandinstall = imgLstModIcons.Images[26];
            ClsGlobal.ModuleIcons.dailyreport = imgLstModIcons.Images[25];

            ClsGlobal.ModuleIcons.SaveExlPDf = imgLstModIcons.Images[29];
            ClsGlobal.ModuleIcons.produc_Line_1 = imgLstModIcons.Images[30];
            ClsGlobal.ModuleIcons.UploadExcel_PDF = imgLstModIcons.Images[31];
            ClsGlobal.ModuleIcons.EditPricesico_3 = imgLstModIcons.Images[43];
            ClsGlobal.ModuleIcons.EditImages_2 = imgLstModIcons.Images[44];
            ClsGlobal.ModuleIcons.EditProduct = imgLstModIcons.Images[34];
            ClsGlobal.ModuleIcons.linkProducts_2 = imgLstModIcons.Images[42];
            ClsGlobal.ModuleIcons.LogsScreen = imgLstModIcons.Images[40];
            ClsGlobal.ModuleIcons.offersico_1 = imgLstModIcons.Images[37];
            ClsGlobal.ModuleIcons.ReadPices_1 = imgLstModIcons.Images[38];
            ClsGlobal.ModuleIcons.offersico_2 = imgLstModIcons.Images[41];
            ClsGlobal.ModuleIcons.EditPriceHistoryIcon = imgLstModIcons.Images[45];
            ClsGlobal.ModuleIcons.Notifications = imgLstModIcons.Images[46];
            ClsGlobal.ModuleIcons.Ads = imgLstModIcons.Images[47];
            ClsGlobal.ModuleIcons.adssearch = imgLstModIcons.Images[48];
            ClsGlobal.ModuleIcons.UpdateWrongNames = imgLstModIcons.Images[52];
            ClsGlobal.ModuleIcons.FindProduct = imgLstModIcons.Images[53];
            ClsGlobal.ModuleIcons.LogUsersActions = imgLstModIcons.Images[49];
            ClsGlobal.ModuleIcons.SearchInProductAttributeValues = imgLstModIcons.Images[51];
            ClsGlobal.ModuleIcons.AddBrandImage = imgLstModIcons.Images[44];
            ClsGlobal.ModuleIcons.ProductLastUpdates = imgLstModIcons.Images[55];
            
            // Position 21 is the "Module-Frame.jpg" entry in the designer list.
            ClsGlobal.InterfaceSettings.moduleIconFrame = imgLstModIcons.Images[21];

            //Forms Host
            Panel pnlTmp = new Panel();
            // A white panel created at the full current size of the window and anchored on all
            // four sides, so it keeps covering the client area as the window is resized.
            pnlTmp.Parent = this;
            pnlTmp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlTmp.BackColor = Color.White;
            pnlTmp.Left = 0;
            pnlTmp.Top = 0;
            pnlTmp.Width = this.Width;
            pnlTmp.Height = this.Height;
            // Child forms take the same colour in InitializeChildForm, so the host panel and the
            // screens inside it match.
            pnlFormHost.BackColor = ClsGlobal.InterfaceSettings.childFormsBGColor;

            //Current Branch
            ClsGlobal.SharedData.currentBranch = new ClsBranch(CGlobal.ThisBranch);
            ClsGlobal.SharedData.currentBranch.GetRecord();
            lblBranch.Text = ClsGlobal.SharedData.currentBranch.br_name;

            // Needs currentEmployee from Authenticate and currentBranch from just above; it builds
            // the toolbar and the child forms.
            ProcessPermissions();
            // When the configured application name equals this literal, the logo is hidden and the
            // left header panel is widened by the logo's width to close the gap.
            if (ClsGlobal.InterfaceSettings.applicationName == "Octopus")
            {
                pictureBox1.Hide();
                pnlHeadLeft.Width += pictureBox1.Width;
            }
            // The window stays hidden until FormParent_Load calls Show.
            this.Hide();
        }

        /// <summary>
        /// Builds a new instance of every child screen for the current session. The id generator is
        /// initialised first with both connection strings and the branch id, before any form is
        /// constructed. Any exception is reported in a message box with its stack trace and stops
        /// the remaining constructions, so later fields keep whatever they held before.
        /// </summary>
        void InitializeFormObjects()
        {
            try
            {
                AlnoVex.IdGen.IsOctopus = true;
                // The branch id is cast to short, so the id generator can only receive branch ids
                // that fit in 16 bits.
                AlnoVex.IdGen.Initialize(ClsFenmevik.ConnectionString,ClsValdaren_db1_server.ConnectionString, (short) ClsGlobal.SharedData.currentBranch.br_id);
                formItemTypes = new FormItemTypes();
                formEnableDisableBranches = new FormEnableDisableBranches();
                formExecutetemporaryperations = new FormExecutetemporaryperations();
                insertToDbByMarketName = new InsertToDbByMarketName();
                takenProductsFromFiles = new FormLinkProducts();
                scanBarcodsByScanner = new ScanBarcodsByScanner();
                formproductLines = new FormProductLines();
                formExtendedExcelProducts = new FormExtendedExcelProducts();
                formAds = new FormAds();
                FormAdsSearch = new FormAdsSearch();
                formNotification = new FormNotification();
                formNotificationsSearch = new FormNotificationsSearch();
                formNotificationsEdit = new FormNotificationsEdit();
                formEmployeeFind = new FormEmployeeFind();
                formEmployee = new FormEmployee();
                formReports = new Octopus.Forms.Reports.Reports();
                formSlider = new Octopus.Forms.Slider.FormSlider();

                formLogUsersActions = new FormLogUsersActions();
            }
            catch (Exception ex)
            {

                MessageBox.Show("InitializeFormObjects():" + ex.Message + "\t" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Docks each child screen into pnlFormHost, then links paired screens. The ads search,
        /// employee find and notifications search screens are each given their edit counterpart,
        /// and both forms of a pair are docked before the link is made. This must run after
        /// InitializeFormObjects, because each call dereferences the form it is given.
        /// </summary>
        void InitializeChildren()
        {
            InitializeChildForm(formExtendedExcelProducts);
            InitializeChildForm(formItemTypes);
            InitializeChildForm(formEnableDisableBranches);
            InitializeChildForm(formExecutetemporaryperations);
            InitializeChildForm(insertToDbByMarketName);
            InitializeChildForm(takenProductsFromFiles);
            InitializeChildForm(scanBarcodsByScanner);
            InitializeChildForm(formAds);
            InitializeChildForm(FormAdsSearch);
            FormAdsSearch.setFormsearchAds(formAds);

            InitializeChildForm(formproductLines);

            InitializeChildForm(formEmployee);

            InitializeChildForm(formEmployeeFind);
            formEmployeeFind.setFormEmployee(formEmployee);

            InitializeChildForm(formReports);

            InitializeChildForm(formSlider);
            InitializeChildForm(formNotification);
            InitializeChildForm(formNotificationsSearch);
            formNotificationsSearch.setFormNotification(formNotification);
            InitializeChildForm(formLogUsersActions);
        }

        /// <summary>
        /// Returns the hardware address of the first adapter that is up and whose description
        /// contains neither "Virtual" nor "Pseudo". PhysicalAddress.ToString gives the bytes as hex
        /// digits with no separators. Adapters are tried in the order GetAllNetworkInterfaces
        /// reports them, so on machines with several real adapters that order decides the result.
        /// It returns null when no adapter qualifies; errors are logged and rethrown.
        /// </summary>
        public string GetMacAddress()
        {
            try
            {
                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in nics)
                {

                    if (adapter.OperationalStatus == OperationalStatus.Up && (!adapter.Description.Contains("Virtual") && !adapter.Description.Contains("Pseudo")))
                    {
                        // Skips adapters that are up but report an empty address, such as some
                        // tunnel interfaces.
                        if (adapter.GetPhysicalAddress().ToString() != "")
                        {
                            return adapter.GetPhysicalAddress().ToString();
                        }
                    }
                }
                
                return null;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Static helper whose result is compared with the stored host name in the session check;
        /// on failure it shows a message, logs the error and returns null instead of throwing.
        /// </summary>
        public static string GetHostName()
        {
            try
            {
                return Dns.GetHostName(); // Retrieve the Name of HOST 
            }
            catch (Exception ex)
            {
                MessageBox.Show("can't get host name");
                ClsFenmevik.LogError(ex);
                return null;
            }
           
        }
        /// <summary>
        /// Writes one login_logs row for the employee: MAC address (or the host name when no MAC is
        /// found), host name, and login time taken from the database clock. Ids of zero or less
        /// write nothing. Failures are logged and shown but never stop the login itself.
        /// </summary>
        private void LogUserLogin(long Empid)
        {
            try
            {
                if (Empid > 0)
                {
                    ClsLogin_logs EmployeeLogin = new ClsLogin_logs();

                    EmployeeLogin.emplog_emp_id = Empid;
                    if (GetMacAddress() != null)
                        EmployeeLogin.emplog_mac_address = GetMacAddress().ToString();
                    else
                        EmployeeLogin.emplog_mac_address = GetHostName();
                    EmployeeLogin.emplog_host_name = GetHostName();
                    // The server clock is used instead of the local one, so log_date and
                    // last_active share a clock with the GETDATE() comparison in
                    // update_active_state.
                    ClsFenmevik.sqlEngine.ReadDate("SELECT GETDATE()", out DateTime dt);
                    EmployeeLogin.emplog_log_date = dt;
                    // A new session starts with last_active equal to the login time, so the first
                    // watchdog tick sees a small gap and refreshes it.
                    EmployeeLogin.emplog_last_active = EmployeeLogin.emplog_log_date;

                    // A false result from Add only shows a message; the user stays logged in
                    // without a session row.
                    if (EmployeeLogin.Add() == false)
                    {
                        MessageBox.Show("Not logged");
                    }
                }
            }
            catch (Exception er)
            {
                ClsFenmevik.LogError(er);
                MessageBox.Show("Error in login log");
                return;
            }
        }

        /// <summary>
        /// Shows the login dialog modally and loads the chosen employee into shared state. The
        /// employee record fills the user label and ClsGlobal.SharedData.currentEmployee, a
        /// login_logs row is written, and the title name that later gates the item commands is
        /// stored. Any result other than OK exits the program.
        /// </summary>
        private void Authenticate()
        {
            //Login
            FormLogin login = new FormLogin();
            if (login.ShowDialog() != DialogResult.OK)
                ClsGlobal.ExitProgram();


            // The id is read before Dispose because the dialog object is not used after that.
            long empId = login.employeeId;
            // Under Mono a dialog left to the finalizer takes its message boxes' fonts with it.
            login.Dispose();

            //Login Info
            ClsEmployee employee = new ClsEmployee(empId);
            // Loads emp_name and emp_title, which drive the user label and the title lookup below.
            employee.GetRecord();
            lblUserName.Text = employee.emp_name;
            ClsGlobal.SharedData.currentEmployee = employee;
            LogUserLogin(empId);

            // employeeTitle holds the title's name, not its id, and OpenItemFind and ItemModule
            // compare it to entries of CGlobal.title.
            ClsTitles title = new ClsTitles(employee.emp_title);
            title.GetRecord();
            ClsGlobal.SharedData.employeeTitle = title.title_name;
        }

        /// <summary>
        /// Builds the module toolbar from the employee's permission rows and then creates and docks
        /// the child screens for the session. The toolbar stays disabled until the first screen is
        /// prepared. Buttons are added in a fixed order, so a row's perm_module number is the
        /// 1-based position of the button it reveals. Running it twice without clearing the strip
        /// would append a second set of buttons, which is why both logout paths clear the strip
        /// first.
        /// </summary>
        private void ProcessPermissions()
        {
            ArrayList permissions = new ArrayList();
            ClsDesktopEmployeePermission permission = new ClsDesktopEmployeePermission();


            // The employee id is concatenated into the filter; ordering by module only affects the
            // order in which buttons are made visible.
            permission.GetRecords(" perm_emp_id = "
                + ClsGlobal.SharedData.currentEmployee.emp_id
                + " ORDER BY perm_module "
                , out permissions);
            
            // Disabled while rebuilding so clicks cannot reach handlers whose child forms do not
            // exist yet.
            toolStripModules.Enabled = false;
            // Fixed positions: Items 0, Notifications 1, Branches 2, user action log 3, Reports 4,
            // Slider 5. For example a permission row with perm_module 3 reveals the Branches
            // button at index 2.
            AddToolStripItem(""
                , ClsGlobal.Dictionary.Items
                , ClsGlobal.ModuleIcons.Items
                , new EventHandler(this.ItemModule));
            AddToolStripItem(""
                , ClsGlobal.Dictionary.Notification
                , ClsGlobal.ModuleIcons.Notifications
                , new EventHandler(this.OpenNotificationForms));
            AddToolStripItem(""
               , ClsGlobal.Dictionary.Branches
               , ClsGlobal.ModuleIcons.Branches
               , new EventHandler(this.OpenBranches));
            AddToolStripItem(""
               , ClsGlobal.Dictionary.LogUserActions
               , ClsGlobal.ModuleIcons.LogUsersActions
               , new EventHandler(this.OpenLogUsersActions));

            AddToolStripItem(""
                , ClsGlobal.Dictionary.Reports
                , ClsGlobal.ModuleIcons.Reports
                , new EventHandler(this.ReportModule));
            AddToolStripItem(""
             , ClsGlobal.Dictionary.Slider
             , ClsGlobal.ModuleIcons.EditImages_2
             , new EventHandler(this.SliderModule));

            // Every button added so far starts hidden; only permissions and the manager checks
            // below reveal them.
            foreach (ToolStripItem item  in  toolStripModules.Items)
            {
                item.Visible = false;
            }
            // The separator is added after the hiding loop, so it stays visible and sits at index
            // 6.
            toolStripModules.Items.Add(new ToolStripSeparator());
            if(CGlobal.UseInventoryModule && toolStripModules.Items.Count > 10)
                toolStripModules.Items[10].Visible = true;

            // In a normal release each permission reveals one button; a perm_module outside the
            // strip's range throws, and the empty catch skips that row.
            if (CGlobal.inventoryRelease == false)
            { 
                foreach (ClsDesktopEmployeePermission perm in permissions)
                {
                    try
                    {
                        toolStripModules.Items[perm.perm_module - 1].Visible = true;
                    }
                    catch
                    {

                    }

                }
            }
            else
            {
                // In an inventory release the alert tree, its title and the whole toolbar are
                // hidden, whatever the permission rows say.
                treeViewAlerts.Visible = false;
                lblAlerts.Visible = false;
                toolStripModules.Visible = false;
            }
            
            // Index 4 is the Reports button; this overrides any permission row and ties Reports to
            // the general-manager flag alone.
            if (ClsGlobal.SharedData.IsGeneralManager && toolStripModules.Items.Count > 4)
                toolStripModules.Items[4].Visible = true;
            else if (toolStripModules.Items.Count > 4)
                toolStripModules.Items[4].Visible = false;
            //صلاحيات الحسابات
            int i = -1;
            // Finds the first item whose tooltip equals the accounting chart caption; when none
            // matches, i stays -1 and neither branch below runs.
            for (int j = 0; j < toolStripModules.Items.Count; j++)
                if (toolStripModules.Items[j].ToolTipText == ClsGlobal.Dictionary.AccountingChart)
                {
                    i = j;
                    break;
                }
            if (i >= 0 && ClsGlobal.SharedData.IsGeneralManager)
            {
                toolStripModules.Items[i].Visible = true;
            }
            else if (i >= 0)
            {
                toolStripModules.Items[i].Visible = false;
            }



            // This overload sets the button's Text rather than its tooltip; added after the hiding
            // loop, it appears for general managers only.
            if (ClsGlobal.SharedData.IsGeneralManager)
            {
                toolStripModules.Items.Add(ClsGlobal.Dictionary.Employees
                , ClsGlobal.ModuleIcons.Employees
                , new EventHandler(this.EmpModule));
            }
            
            // Log out and exit are appended last and never hidden, so every user can always leave
            // the session.
            AddToolStripItem(""
                , ClsGlobal.Dictionary.LogOut
                , ClsGlobal.ModuleIcons.LogOut
                , new EventHandler(this.LogOut));
            AddToolStripItem(""
                , ClsGlobal.Dictionary.Exit
                , ClsGlobal.ModuleIcons.Exit
                , new EventHandler(this.Exit));

            //Instantiating forms objects
            try
            {
                // InitializeFormObjects reports its own errors, so this outer catch only sees
                // exceptions raised outside its try block.
                InitializeFormObjects();
            }
            catch (Exception ex)
            {
                MessageBox.Show("ProcessPermissions:" + ex.Message + ex.StackTrace);
            }
            // Docking has to follow creation, because InitializeChildForm dereferences each form.
            InitializeChildren();



            // Every branch of this choice opens the item command menu as the first screen after
            // login.
            if (!CGlobal.inventoryRelease)
            {
                if (ClsGlobal.SharedData.employeeTitle != CGlobal.title[4] || ClsGlobal.SharedData.IsStorekeeper)
                    OpenItemFind();
                else//cashier
                    OpenItemFind();

            }
            else 
            {
                OpenItemFind();
            }
            
            
            //Enable all modules
            toolStripModules.Enabled = true;
            //Start alert tracking
            alertFree = true;

        }
        /// <summary>
        /// Turns a top-level form into an embedded screen: it removes the border and freezes the
        /// design size as its minimum. It makes this window the MDI parent, then reparents the form
        /// into pnlFormHost at the origin, filling the panel. The four-side anchor and
        /// FormParent_Resize keep it matched to the panel afterwards.
        /// </summary>
        private void InitializeChildForm(Form form)
        {
            form.FormBorderStyle = FormBorderStyle.None;
            // Captured before the form is stretched, so a host smaller than the design size leaves
            // the form at its design size and pnlFormHost's AutoScroll provides scroll bars.
            form.MinimumSize = form.Size;
            form.MdiParent = this;
            form.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            form.Parent = pnlFormHost;
            form.Left = 0;
            form.Top = 0;
            form.Width = pnlFormHost.Width;
            form.Height = pnlFormHost.Height;
            form.BackColor = ClsGlobal.InterfaceSettings.childFormsBGColor;
        }

        /// <summary>
        /// Adds a button whose visible text is normally empty; the tooltip carries the module name
        /// and is what ProcessPermissions searches when looking for the accounting chart button.
        /// </summary>
        private void AddToolStripItem(
            string text,
            string toolTipText,
            Image toolImage,
            EventHandler onClick)
        {
            ToolStripButton item = new ToolStripButton();
            item.Text = text;
            item.ToolTipText = toolTipText;
            item.Image = toolImage;
            item.Click += onClick;
            toolStripModules.Items.Add(item);
        }

        /// <summary>
        /// Empties the children of the five root alert nodes created in the designer and keeps the
        /// roots, so the tree must still hold at least five roots when this runs.
        /// </summary>
        private void ClearAlertNodes()
        {
            this.treeViewAlerts.Nodes[0].Nodes.Clear();
            this.treeViewAlerts.Nodes[1].Nodes.Clear();
            this.treeViewAlerts.Nodes[2].Nodes.Clear();
            this.treeViewAlerts.Nodes[3].Nodes.Clear();
            this.treeViewAlerts.Nodes[4].Nodes.Clear();
        }

        /// <summary>
        /// When synchronization is on, the process path is fixed to Synchronizer.exe in the
        /// start-up folder and the period is turned from seconds to milliseconds (30 becomes
        /// 30000). The timer then decides on each tick whether to launch the process.
        /// </summary>
        private void Replicate()
        {
            if (CGlobal.EnableSyncronization)
            {
                proc_Synchronizer.StartInfo.FileName = Application.StartupPath + @"\Synchronizer.exe";
                timReplication.Interval = CGlobal.SyncronizationPeriod * 1000;
                timReplication.Start();
            }
            else
            {
                timReplication.Enabled = false;
            }
        }

        /// <summary>
        /// Counts running processes whose name equals the argument exactly; ProcessName carries no
        /// ".exe", so callers pass the bare name.
        /// </summary>
        private int Running(string ProcessName) //كود المعالجة للحصول على رقم معرف للعملية
        {
            Process[] myProcesses;
            myProcesses = Process.GetProcesses(); // يقوم  بتخزين كل العمليات الحالية 
            int Count = 0;
            for (int J = 0; J < myProcesses.Length; J++) // بالمرور على جميع العمليات
            {
                string name;
                try { name = myProcesses[J].ProcessName; } catch (InvalidOperationException) { continue; } // a process that ended after GetProcesses() throws here (Mono): skip it
                if (name == ProcessName) // اذا كانت العمليه المستهدفه موجوده 
                {
                    Count = Count + 1; // قم بزيادة عداد 
                }
            }
            return Count; // قم بارجاع عداد 
        }
        /// <summary>
        /// Keeps every hosted form the size of pnlFormHost; controls that are not forms are left
        /// alone. DoEvents runs for each control, so pending window messages are handled while the
        /// loop walks the collection.
        /// </summary>
        private void FormParent_Resize(object sender, EventArgs e)
        {

            foreach (Control control in pnlFormHost.Controls)
            {
                System.Windows.Forms.Application.DoEvents();
                if (control is Form)
                {
                    control.Width = pnlFormHost.Width;
                    control.Height = pnlFormHost.Height;
                }
            }

        }
        /// <summary>
        /// The constructor left the window hidden; showing it here and opening the item types
        /// screen gives the first visible view.
        /// </summary>
        private void FormParent_Load(object sender, EventArgs e)
        {
            this.Show();

            OpenItemTypes();
        }

        private void ResendSchedule()
        {
        }

        private void ResendScheduleThread(CGlobal.ResendType ResendType,
            DateTime From, DateTime? To = null)
        {
        }

        /// <summary>
        /// Removes the first parenthesised group from an INSERT statement, parentheses included;
        /// anything else is returned unchanged. For "INSERT INTO t (a,b) VALUES (1,2)" the group
        /// runs from the "(" at index 14 to the ")" at index 18. Removing those five characters
        /// leaves "INSERT INTO t  VALUES (1,2)", so the column list is dropped and the values stay.
        /// </summary>
        private string TrimAddSqlCommandTransactions(string Transaction)
        {
            //if trnsaction fails remove fields and try again
            if (Transaction.StartsWith("INSERT INTO"))
            {
                string Result = "";
                int fromPos = Transaction.IndexOf("(");
                int toPos = Transaction.IndexOf(")");
                Result = Transaction.Remove(fromPos, (toPos - fromPos) + 1);

                return Result;
            }

            return Transaction;
        }
    
        private void timAlerts_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Derives the process name from the path: "&lt;startup&gt;\Synchronizer.exe" loses its
        /// last four characters and then everything up to the last backslash, leaving
        /// "Synchronizer". A new run starts only when no process of that name exists and the file
        /// is on disk, so overlapping synchronizations are never started from here.
        /// </summary>
        private void timReplication_Tick(object sender, EventArgs e)
        {
            string pathApp = Application.StartupPath + @"\Synchronizer.exe";
            pathApp = pathApp.Remove(pathApp.Length - 4);
            pathApp = pathApp.Remove(0, pathApp.LastIndexOf('\\') + 1);
            if (Running(pathApp) == 0 && System.IO.File.Exists(proc_Synchronizer.StartInfo.FileName))
            {
                // Shown before Start; the Exited handler hides it again when the process ends.
                pnlUpdating.Show();
                proc_Synchronizer.Start();
            }
        }

        /// <summary>
        /// Runs every second and builds fresh culture objects each time, so calendar changes made
        /// here never leak into other code. lblDate and lblTime use the Gregorian culture chosen
        /// below, while lblHijri uses the Saudi culture.
        /// </summary>
        private void timDate_Tick(object sender, EventArgs e)
        {
            CultureInfo MyCultureInfoarSA = new CultureInfo("ar-SA");
            CultureInfo MyCultureInfoar = new CultureInfo("ar-SA");
            // Mono's ar-SA takes only its default Um Al-Qura calendar: the Hijri calendar is set
            // where the culture offers it, and the Gregorian date then comes from ar-EG.
            if (MyCultureInfoarSA.OptionalCalendars.Any(c => c is HijriCalendar))
                MyCultureInfoarSA.DateTimeFormat.Calendar = new HijriCalendar();
            // The exact type is compared, so a calendar derived from GregorianCalendar does not
            // count and the code falls back to the Egyptian culture.
            if (MyCultureInfoar.OptionalCalendars.Any(c => c.GetType() == typeof(GregorianCalendar)))
                MyCultureInfoar.DateTimeFormat.Calendar = new GregorianCalendar();
            else
                MyCultureInfoar = new CultureInfo("ar-EG");

            lblDate.Text = DateTime.Now.ToString("dddd, dd MMMM yyyy", MyCultureInfoar.DateTimeFormat);
            // "hh" with "tt" gives a 12-hour clock with the culture's AM/PM designator.
            lblTime.Text = DateTime.Now.ToString("hh:mm:ss tt", MyCultureInfoar.DateTimeFormat);
            lblHijri.Text = DateTime.Now.ToString("dd MMMM yyyy", MyCultureInfoarSA.DateTimeFormat);
        }


        /// <summary>
        /// Applies the branch's enable or disable record, taking one watchdog tick to acknowledge a
        /// change and the next to apply it. With a status of 0 the record is marked acknowledged
        /// with the server time; the lock is unchanged, and a message reports the change if the
        /// lock state disagrees. With a status of 1 a disabled branch locks the menu and host
        /// panel, and any other record, or none, unlocks them. For example, a disable record
        /// arriving unacknowledged shows the disabled message on the first tick and locks the
        /// screens on the next, 60 seconds later.
        /// </summary>
        private void CheckifBranchesEnabledOrDisabled()
        {
          
            try
            {
                System.Collections.ArrayList trans = new ArrayList();
                System.Collections.ArrayList DataBaseTransactions = new ArrayList();
                ClsBranch branch = ClsGlobal.SharedData.currentBranch;

                if (branch != null)
                {
                    ClsBranch_disable_enable _disable_enable;
                    // The text after "--" is a SQL comment, so it labels the query in database
                    // traces without changing the filter on the branch id.
                    ClsBranch_disable_enable.Functions.GetRecord(
                        $@"brendis_br_id = {branch.br_id} " +
                        "--CheckifBranchesEnabledOrDisabled() To Check if branch disable or enable in isLogged thread ", out _disable_enable);
                    if (_disable_enable != null && _disable_enable.brendis_acknowledgement_status == 0)
                    {
                        _disable_enable.brendis_acknowledgement_status = 1;
                        _disable_enable.brendis_acknowledgement_date = CGlobal.GetServerDateTime();
                        // The update is queued into the two transaction lists and committed in one
                        // DoTransactions call.
                        _disable_enable.UpdateSqlCommands(ref trans, ref DataBaseTransactions);
                      ClsFenmevik.DoTransactions(trans, DataBaseTransactions);

                    }
                    else if (_disable_enable != null && _disable_enable.brendis_Is_disabled == 1)
                    {
                        menu.Enabled = false;
                        pnlFormHost.Enabled = false;
                        branchLocked = true;
                    }
                    else
                    {
                        menu.Enabled = true;
                        pnlFormHost.Enabled = true;
                        branchLocked = false;
                    }
                    // branchLocked has just been updated above, so these messages can only fire on
                    // an acknowledging tick: a re-enable seen while still locked, or a disable
                    // seen while still unlocked.
                    if (_disable_enable != null&& _disable_enable.brendis_Is_disabled == 0&& branchLocked)
                    {
                        MessageBox.Show("تم اعادة تفعيل الفرع ", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); return;
                    }
                    else if (_disable_enable != null && _disable_enable.brendis_Is_disabled == 1 && !branchLocked)
                    {
                        MessageBox.Show("تم تعطيل الفرع ", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); return;
                    }

                }
                return;
            }  
            finally
            {
                // Runs even when the lookup throws, so a failed check never leaves the guard set
                // and blocks later ticks.
                CheckBranchinProcess = false;
            }

        }
        /// <summary>
        /// Does nothing while no employee is logged in, which covers the time the login dialog is
        /// open during logout. It otherwise runs the branch check when no earlier one is still
        /// running, then the session check. Any exception, including the ones the session methods
        /// rethrow, is logged here and the timer carries on.
        /// </summary>
        private void isLogged_Tick(object sender, EventArgs e)
        {
            try
            {
                if (ClsGlobal.SharedData.currentEmployee != null)
                {
                   
                    if (!CheckBranchinProcess)
                    {
                        CheckBranchinProcess = true;
                        CheckifBranchesEnabledOrDisabled();
                    }
                    CheckLogsAndUpdateActiveTimeState();
                }

            }
            catch (Exception ex)

            {
                ClsFenmevik.LogError(ex);


            }


        }

        /// <summary>
        /// Reads the employee's newest login_logs row and decides whether this machine still owns
        /// the session. With no MAC address only the host name is compared. Otherwise a logout
        /// happens only when both the MAC and the host name differ, so a match on either keeps the
        /// session. For example, a stored MAC that differs from this machine's but the same host
        /// name keeps the user logged in.
        /// </summary>
        public void CheckLogsAndUpdateActiveTimeState()
        {
            try
            {
                DataTable dt;
                var cmd = $@"SELECT TOP 1 
                   [emplog_emp_id]
                  ,[emplog_mac_address]
                  ,[emplog_host_name]
                  ,[emplog_log_date]
                  ,[emplog_last_active]

             from  [login_logs] where emplog_emp_id ={ ClsGlobal.SharedData.currentEmployee.emp_id} 
               order by emplog_log_date desc  
  -- CheckLogsAndUpdateActiveTimeState() in isLogged Thread";
                // Ordering by log_date descending with TOP 1 means a login on another machine,
                // which writes a newer row, is the one compared.
                ClsFenmevik.sqlEngine.ReadData(cmd, out dt);
                if (dt.Rows.Count > 0)
                {
                    string mac = string.Empty;
                    string macAddress = GetMacAddress();
                    if (macAddress != null)
                        mac = macAddress.ToString();

                    string HostName = GetHostName();
                    if (macAddress == null)
                    {
                        if (dt.Rows[0]["emplog_host_name"].ToString() != HostName)
                            logout();
                    }
                    else
                    if (dt.Rows[0]["emplog_mac_address"].ToString() != mac && dt.Rows[0]["emplog_host_name"].ToString() != HostName)
                    {
                        logout();
                    }
                    // logout re-authenticates modally before returning, so this call gets the row
                    // read before it, and update_active_state's employee-id check then compares it
                    // with whoever is logged in by that point.
                    update_active_state(dt.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Refreshes last_active on the session row, but only when the row belongs to the current
        /// employee and was refreshed recently enough. Recently enough means the gap since
        /// last_active is at most twice the watchdog interval: with 60000 ms that is 120000 ms, so
        /// a row last touched 90 seconds ago is refreshed and one touched 3 minutes ago is not. The
        /// row is found again by employee id and log_date; a missing row only shows a message.
        /// </summary>
        public void update_active_state(DataRow CurrentLoger)
        {
            try
            {
                int intervalMs = isLogged.Interval;
                if (long.Parse(CurrentLoger["emplog_emp_id"].ToString()) == ClsGlobal.SharedData.currentEmployee.emp_id)
                {
                    DateTime lstActive = (DateTime)CurrentLoger["emplog_last_active"];
                    // Both timestamps come from the database clock, so client clock drift does not
                    // affect the gap.
                    ClsFenmevik.sqlEngine.ReadDate("SELECT GETDATE()", out DateTime dt);

                    double elapsedMs = dt.Subtract(lstActive).TotalMilliseconds;

                    if (elapsedMs <= (intervalMs * 2))
                    {
                        ClsFenmevik.ClsLogin_logs log = new ClsFenmevik.ClsLogin_logs(ClsGlobal.SharedData.currentEmployee.emp_id, (DateTime)CurrentLoger["emplog_log_date"]);  // creat log object with emp id 
                        if (log.GetRecord()) // if data in date base
                        {
                            log.emplog_last_active = dt; // update time
                            log.Update();
                        }
                        else System.Windows.Forms.MessageBox.Show("لم يتم العثور في قاعدة البيانات على هذا االموظف ");// not found on data base 
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("خطأ في الدخول على قاعدة البيانات ");

                ClsFenmevik.LogError(ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// Forced logout used when the session row shows another machine. It runs the same teardown
        /// as the LogOut toolbar handler, shows a message that the session was opened from another
        /// device, then runs a fresh login and permission build. Cancelling that login exits the
        /// program. Errors are shown, logged and rethrown to the watchdog tick.
        /// </summary>
        public void logout()// same as logout function but log out when user call 
        {
            try
            {
                alertFree = false;
                // The strip is emptied because ProcessPermissions appends a full new set of
                // buttons.
                toolStripModules.Items.Clear();
                ClearAlertNodes();
                this.Hide();
                //Clear globals
                ClsGlobal.SharedData.currentEmployee = null;
                ClsGlobal.InterfaceSettings.orderForm = 1;
                ClsGlobal.InterfaceSettings.itemForm = 1;
                ClsGlobal.InterfaceSettings.shipForm = 1;
                ClsGlobal.InterfaceSettings.empForm = 1;
                ClsGlobal.InterfaceSettings.clientForm = 1;
                ClsGlobal.InterfaceSettings.supplierForm = 1;
                ClsGlobal.InterfaceSettings.reportswarehouseForm = 1;
                // ToList copies the forms first, because closing a hosted form removes it from the
                // Controls collection being walked.
                foreach (Form form in pnlFormHost.Controls.OfType<Form>().ToList())
                    form.Close();
                System.Windows.Forms.MessageBox.Show("تم فتح الجلسة مرة أخرى من جهاز آخر ");
                // Go back to login panel
                Authenticate();
                ProcessPermissions();
                this.WindowState = FormWindowState.Maximized;
                this.Show();
                
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("خطأ في الدخول على البيانات");
                ClsFenmevik.LogError(ex.ToString());
                throw ex;
            }
        }

        void treeViewAlerts_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread through the designer's SynchronizingObject, so the panel can be
        /// hidden directly.
        /// </summary>
        private void proc_Synchronizer_Exited(object sender, EventArgs e)
        {
            pnlUpdating.Hide();
        }

        #region Order Module Events

        /// <summary>
        /// Only resets the command menu and its icon; no order screen is opened here.
        /// </summary>
        private void OpenOrderFind()
        {
            menu.Clear();
            menu.commandIcon = ClsGlobal.ModuleIcons.Orders;
        }

        public void OpenOrderEdit()
        {
            menu.Clear();
            menu.commandIcon = ClsGlobal.ModuleIcons.Orders;
        }
        #endregion

        #region Items Module Events
        /// <summary>
        /// True only for a branch that is disabled and whose disable has already been acknowledged,
        /// which is the same state in which CheckifBranchesEnabledOrDisabled locks the screens. It
        /// is false when no branch is loaded or no record exists.
        /// </summary>
        private bool BranchIsDisabled()
        {
            ClsBranch branch = ClsGlobal.SharedData.currentBranch;

            if (branch != null)
            {
                ClsBranch_disable_enable _disable_enable;
                ClsBranch_disable_enable.Functions.GetRecord($@"brendis_br_id = {branch.br_id}", out _disable_enable);
                if (_disable_enable != null && _disable_enable.brendis_Is_disabled == 1 && _disable_enable.brendis_acknowledgement_status == 1)
                {
                    return true;
                }
                else
                    return false;

            }
            else
                return false;
        }
        
        /// <summary>
        /// Fills the command menu with the item commands, but only for the first two entries of
        /// CGlobal.title or a storekeeper; any other user gets an empty menu under the items icon.
        /// General managers also get the branch enable/disable and temporary-operation commands.
        /// The same list is built by ItemModule from the toolbar.
        /// </summary>
        private void OpenItemFind()
        {
            menu.Clear();
            menu.commandIcon = ClsGlobal.ModuleIcons.Items;
            if ((ClsGlobal.SharedData.employeeTitle == CGlobal.title[0]) || (ClsGlobal.SharedData.employeeTitle == CGlobal.title[1]) || (ClsGlobal.SharedData.IsStorekeeper == true))
            {
                menu.Add(ClsGlobal.Dictionary.ItemTypes, new EventHandler(OpenItemTypes));

                if (ClsGlobal.SharedData.IsGeneralManager)
                {

                    menu.Add(ClsGlobal.Dictionary.enabledisablebranches, new EventHandler(openenable_disablebranches));
                    menu.Add(ClsGlobal.Dictionary.executetemporaryoperation, new EventHandler(open_formExecutetemporaryperations));

                }

                menu.Add(ClsGlobal.Dictionary.NewExtendedExcelProduct, new EventHandler(OpenExtendedExcelProducts));

                menu.Add(ClsGlobal.Dictionary.ProductLines2, new EventHandler(OpenProductLines));

                menu.Add(ClsGlobal.Dictionary.saveByMarketName, new EventHandler(OpenInsertToDbByMarketName));

                menu.Add(ClsGlobal.Dictionary.takenProductsFromFiles, new EventHandler(OpenTakenProductsFromFiles));

                menu.Add(ClsGlobal.Dictionary.ScanBarcode, new EventHandler(OpenScanBarcodByScanner));
            }
        }
        public void OpenItemEdit()
        {
        }

        public void OpenExcelProducts()
        {
        }

        /// <summary>
        /// All child screens stay docked and stacked in pnlFormHost; Show with BringToFront puts
        /// this one on top without closing the others, and Focus moves keyboard input into it.
        /// </summary>
        public void openenable_disablebranches()
        {
            formEnableDisableBranches.Show();
            formEnableDisableBranches.BringToFront();
            formEnableDisableBranches.Focus();

        }
        public void openformExecutetemporaryperations()
        {
            formExecutetemporaryperations.Show();
            formExecutetemporaryperations.BringToFront();
            formExecutetemporaryperations.Focus();

        }
        public void OpenExtendedExcelProducts()
        {
            formExtendedExcelProducts.Show();
            formExtendedExcelProducts.BringToFront();
            formExtendedExcelProducts.Focus();

        }
        public void OpenInsertToDbByMarketName()
        {
            insertToDbByMarketName.Show();
            insertToDbByMarketName.BringToFront();
            insertToDbByMarketName.Focus();

        }

        public void OpenTakenProductsFromFiles()
        {
            takenProductsFromFiles.Show();
            takenProductsFromFiles.BringToFront();
            takenProductsFromFiles.Focus();

    
        }
        public void OpenScanBarcodByScanner()
        {
             scanBarcodsByScanner.Show();
            scanBarcodsByScanner.BringToFront();
            scanBarcodsByScanner.Focus();


        }

        /// <summary>
        /// Item types has no Focus call, so keyboard focus stays where it was.
        /// </summary>
        private void OpenItemTypes()
        {
            formItemTypes.Show();
            formItemTypes.BringToFront();
        }

        private void OpenProductLines()
        {
            formproductLines.Show();
            formproductLines.BringToFront();
        }

     
        public void OpenItemRelocation()
        {
        }

        public void openNonSellingItemsReport()
        {
        }

        #region Client Module Events
        /// <summary>
        /// The selection is cleared each time the screen is opened, so choices from an earlier
        /// visit are dropped.
        /// </summary>
        public void OpenFormNotification()
        {
            formNotification.Show();
            formNotification.BringToFront();
            formNotification.Focus();
            formNotification.clearSelectedItems();
        }

        public void OpenFormNotificationSearch()
        {
            formNotificationsSearch.Show();
            formNotificationsSearch.BringToFront();
        }

        public void OpenFormNotificationEdit()
        {
            formNotificationsEdit.Show();
            formNotificationsEdit.BringToFront();
            formNotificationsEdit.Focus();
        }
        /// <summary>
        /// Builds the four notification and ads commands and opens the notification screen at once;
        /// the "edit" entry is wired to the same OpenFormNotification screen.
        /// </summary>
        private void OpenNotificationForms()
        {
            menu.Clear();
            menu.commandIcon = ClsGlobal.ModuleIcons.Notifications;
            menu.Add(ClsGlobal.Dictionary.NotificationSearch, new EventHandler(OpenFormNotificationSearch));
            menu.Add(ClsGlobal.Dictionary.NotificationEdit, new EventHandler(OpenFormNotification));
            menu.Add(ClsGlobal.Dictionary.Ads, new EventHandler(OpenadsForms));
            menu.Add(ClsGlobal.Dictionary.AdsSearch, new EventHandler(OpenAdssearhForm));
            OpenFormNotification();

        }
        #endregion

        #region Notes Module Events
        private void openDailyNotes()
        {
        }
        #endregion

        #region Inventory

        void OpenInventory()
        {
        }
        #endregion

        #region commissionReport

        void Opencommissionreport()
        {
        }
        #endregion
        #region Branches Module Events
        /// <summary>
        /// The second icon assignment replaces the first, so the Temp icon is the one shown; the
        /// single command calls OpenBranches again, which just rebuilds this menu.
        /// </summary>
        private void OpenBranches()
        {
            //Branches commands
         menu.Clear();
            menu.commandIcon = ClsGlobal.ModuleIcons.Branches;
            menu.commandIcon = ClsGlobal.ModuleIcons.Temp;
            menu.Add(ClsGlobal.Dictionary.Branches, new EventHandler(OpenBranches));
        }
        #endregion

        #region Shipments Module Events
        public void OpenShipmentEdit()
        {
        }
        #endregion

        #region Reports Module Events
        /// <summary>
        /// Reports and the highest price-difference command show the same formReports instance;
        /// only this path also gives it focus.
        /// </summary>
        private void OpenReports()
        {
            formReports.Show();
            formReports.BringToFront();
            formReports.Focus();
        }

        private void OpenGetProductWihtHighestDiffPrice()
        {
            formReports.Show();
            formReports.BringToFront();
        }
        #endregion

        #region Slider Module Events
        /// <summary>
        /// Both slider entry points show the same formSlider instance; only this one focuses it.
        /// </summary>
        private void OpenSlider()
        {
            formSlider.Show();
            formSlider.BringToFront();
            formSlider.Focus();
        }

        private void OpenGetSlider()
        {
            formSlider.Show();
            formSlider.BringToFront();
        }
        #endregion

        #region Employee Module Events
        private void OpenEmployeeFind()
        {
            formEmployeeFind.Show();
            formEmployeeFind.BringToFront();
            formEmployeeFind.Focus();
        }

        private void OpenEmployeeEdit()
        {
            formEmployee.Show();
            formEmployee.BringToFront();
            formEmployee.Focus();
        }

        public void OpenEmployeeEdit(ClsEmployee employee)
        {
        }
        #endregion

        #region Client Module Events
        private void OpenClientFind()
        {
        }

        private void OpenClientEdit()
        {
        }
        #endregion

        #region Supplier Module Events
        private void OpenSupplierFind()
        {
        }

        public void OpenSupplierEdit()
        {
        }

        public void OpenAddProducts()
        {
        }
        #endregion

        #region Notes Module Events
        private void OpenNotesFind()
        {
        }

        private void OpenNotesEdit()
        {
        }
        #endregion

        #region Invoice Module Events
        /// <summary>
        /// Clears the command menu and calls OpenInvoiceFind, whose body is empty.
        /// </summary>
        private void invoiceModule(object sender, EventArgs e)
        {
            menu.Clear();

            OpenInvoiceFind();

        }

        private void OpenInvoiceFind()
        {
        }


        #endregion

        #region Stock Taking Module
        private void stockTakingModule(object sender, EventArgs e)
        {
            menu.Clear();

            OpenStockTaking();

        }

        private void OpenStockTaking()
        {
        }

        private void ItemStockTaknig()
        {
        }


        private void OpenAnnualStockTaking()
        {
        }
        #endregion
        #endregion

        #region Order Module
        /// <summary>
        /// Reopens the order screen chosen last: orderForm 1 goes to edit, 2 to find, and any other
        /// value leaves just the cleared menu. Both logout paths reset the value to 1.
        /// </summary>
        private void OrderModule(object sender, EventArgs e)
        {
            menu.Clear();
            menu.commandIcon = ClsGlobal.ModuleIcons.Orders;

            switch (ClsGlobal.InterfaceSettings.orderForm)
            {
                case 1:
                    OpenOrderEdit();
                    break;

                case 2:
                    OpenOrderFind();
                    break;

                default:
                    // no-op
                    break;
            }
        }

        /// <summary>
        /// The menu handlers store the choice before opening, so the next OrderModule call returns
        /// to the same screen.
        /// </summary>
        private void OpenOrderFind(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.orderForm = 2;
            OpenOrderFind();
        }

        private void OpenOrderEdit(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.orderForm = 1;
            OpenOrderEdit();
        }
        #endregion

        #region Log Users Actions Module
        
        /// <summary>
        /// Toolbar entry for the user action log: it rebuilds the menu with one command and opens
        /// the screen.
        /// </summary>
        private void OpenLogUsersActions(object sender, EventArgs e)
        {
         
            OpenLogUsersActions();
        }

        private void OpenLogUsersActions()
        {
           
            menu.Clear();
            menu.commandIcon = ClsGlobal.ModuleIcons.LogUsersActions;
            menu.Add(ClsGlobal.Dictionary.LogUserActions, new EventHandler(OpenFormLogUsersActions));
            OpenFormLogUsersActions();
        }
        /// <summary>
        /// Controls selected or checked on a previous visit are cleared each time the log screen
        /// opens.
        /// </summary>
        public void OpenFormLogUsersActions()
        {
            formLogUsersActions.Show();
            formLogUsersActions.BringToFront();
            formLogUsersActions.Focus();
            formLogUsersActions.ClearSelectedOrCheckedControllers();
        }

        public void OpenFormLogUsersActions(object sender, System.EventArgs e)
        {
          
            OpenFormLogUsersActions();
        }
    
        #endregion

        #region Item Module
        /// <summary>
        /// Toolbar handler for the items module; it builds the same command list as OpenItemFind,
        /// with the same title, storekeeper and manager rules, and opens no screen.
        /// </summary>
        private void ItemModule(object sender, EventArgs e)
        {
            menu.Clear();
            menu.commandIcon = ClsGlobal.ModuleIcons.Items;
            if ((ClsGlobal.SharedData.employeeTitle == CGlobal.title[0]) || (ClsGlobal.SharedData.employeeTitle == CGlobal.title[1]) || (ClsGlobal.SharedData.IsStorekeeper == true))
            {
                menu.Add(ClsGlobal.Dictionary.ItemTypes, new EventHandler(OpenItemTypes));

                if (ClsGlobal.SharedData.IsGeneralManager)
                {

                    menu.Add(ClsGlobal.Dictionary.enabledisablebranches, new EventHandler(openenable_disablebranches));
                    menu.Add(ClsGlobal.Dictionary.executetemporaryoperation, new EventHandler(open_formExecutetemporaryperations));

                }

                menu.Add(ClsGlobal.Dictionary.NewExtendedExcelProduct, new EventHandler(OpenExtendedExcelProducts));
                menu.Add(ClsGlobal.Dictionary.ProductLines2, new EventHandler(OpenProductLines));


                menu.Add(ClsGlobal.Dictionary.saveByMarketName, new EventHandler(OpenInsertToDbByMarketName));

                menu.Add(ClsGlobal.Dictionary.takenProductsFromFiles, new EventHandler(OpenTakenProductsFromFiles));

                menu.Add(ClsGlobal.Dictionary.ScanBarcode, new EventHandler(OpenScanBarcodByScanner));


            }
        }

        /// <summary>
        /// The item handlers record a screen code in itemForm before opening: 1 find, 2 edit, 3
        /// types, 4 relocation, 5 inventory, 6 non-selling report, 7 commission, 8 Excel products,
        /// 9 extended Excel, 10 product lines, 11 market name, 12 products from files, 13 barcode
        /// scanning. Both logout paths reset it to 1.
        /// </summary>
        private void OpenItemFind(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 1;
            OpenItemFind();
        }

        private void OpenItemEdit(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 2;
            OpenItemEdit();
        }

        private void OpenItemTypes(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 3;
            OpenItemTypes();
        }

        private void OpenItemRelocation(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 4;
            OpenItemRelocation();
        }

        private void OpenInventory(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 5;
            OpenInventory();
        }

        public void openNonSellingItemsReport(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 6;
            openNonSellingItemsReport();
        }

        public void OpenExcelProducts(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 8;
            OpenExcelProducts();
        }

        /// <summary>
        /// The branch enable/disable and temporary-operation commands do not touch itemForm.
        /// </summary>
        public void openenable_disablebranches(object sender, EventArgs e)
        {
            openenable_disablebranches();
        }
        public void open_formExecutetemporaryperations(object sender, EventArgs e)
        {
            openformExecutetemporaryperations();
        }
        public void OpenInsertToDbByMarketName(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 11;
            OpenInsertToDbByMarketName();
        }
        public void OpenTakenProductsFromFiles(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 12;
            OpenTakenProductsFromFiles();
        }
        public void OpenScanBarcodByScanner(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 13;
            OpenScanBarcodByScanner();
        }
        public void OpenExtendedExcelProducts(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 9;
            OpenExtendedExcelProducts();
        }
        private void OpenProductLines(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 10;
            OpenProductLines();
        }
        public void openCommissionReport(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 7;
            Opencommissionreport();
        }
        #endregion

        #region Notification Module
        public void OpenFormNotification(object sender, EventArgs e)
        {
            OpenFormNotification();
        }

        public void OpenFormNotificationSearch(object sender, EventArgs e)
        {
            OpenFormNotificationSearch();
        }

        public void OpenFormNotificationEdit(object sender, EventArgs e)
        {
            OpenFormNotificationEdit();
        }

        private void OpenNotificationForms(object sender, EventArgs e)
        {
            OpenNotificationForms();
        }

        #endregion
        #region Ads Module
        /// <summary>
        /// Both ads commands store code 17 and show their screen without focusing it.
        /// </summary>
        private void OpenadsForms(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 17; 
            formAds.Show();
            formAds.BringToFront();

        }

        private void OpenAdssearhForm(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 17;
            FormAdsSearch.Show();
            FormAdsSearch.BringToFront();
        }

        #endregion
        #region Branches Module
        private void OpenBranches(object sender, EventArgs e)
        {

            OpenBranches();
        }
        #endregion

        #region Shipment Module
        /// <summary>
        /// Shipment screens by last choice: shipForm 1 leaves only the cleared menu and 2 calls
        /// OpenShipmentEdit.
        /// </summary>
        private void ShipModule(object sender, EventArgs e)
        {
            menu.Clear();

            switch (ClsGlobal.InterfaceSettings.shipForm)
            {
                case 1:
                    //Do nothing
                    break;

                case 2:
                    OpenShipmentEdit();
                    break;

                default:
                    //Nothing to do
                    break;
            }
        }

        private void OpenShipmentFind(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.shipForm = 1;
        }

        private void OpenShipmentEdit(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.shipForm = 2;
            OpenShipmentEdit();
        }
        #endregion

        #region Reports Module
        /// <summary>
        /// Builds the reports menu with one command and shows formReports straight away.
        /// </summary>
        private void ReportModule(object sender, EventArgs e)
        {
            menu.Clear();
            menu.commandIcon = ClsGlobal.ModuleIcons.Reports;
            menu.Add(ClsGlobal.Dictionary.ReportHighestDiffPrice, new EventHandler(OpenGetProductWihtHighestDiffPrice));
            OpenReports();
        }

        private void OpenGetProductWihtHighestDiffPrice(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 1;
            OpenGetProductWihtHighestDiffPrice();
        }

        private void OpenReports(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 1;
            OpenReports();
        }

        #endregion
        #region Slider Module
        /// <summary>
        /// The slider module reuses the reports icon for the command menu header.
        /// </summary>
        private void SliderModule(object sender, EventArgs e)
        {
            menu.Clear();
            menu.commandIcon = ClsGlobal.ModuleIcons.Reports;
            menu.Add(ClsGlobal.Dictionary.Slider, new EventHandler(OpenGetSlider));
        
            OpenSlider();
        }

        private void OpenGetSlider(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 1;
            OpenGetSlider();
        }

        private void OpenSlider(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.itemForm = 1;
            OpenSlider();
        }


        #endregion
        #region Warehouse reports Module
        /// <summary>
        /// Dispatches on the last warehouse report choice: 1 warehouse reports, 2 delivery orders,
        /// 3 daily report, 4 daily income and expenses, 5 daily notes; other values leave only the
        /// cleared menu.
        /// </summary>
        private void opendeliveryandinstall(object sender, EventArgs e)
        {
            menu.Clear();
            menu.commandIcon = ClsGlobal.ModuleIcons.reportandinstall;

            switch (ClsGlobal.InterfaceSettings.reportswarehouseForm)
            {
                case 1:
                    opendwarehousereports();
                    break;

                case 2:
                    OpenDeliveryOrders();
                    break;

                case 3:
                    openDailyReport();
                    break;

                case 4:
                    openDailyincexp();
                    break;

                case 5:
                    openDailyNotes();
                    break;

                default:
                    //Nothing to do
                    break;
            }
        }

        private void openDailyincexp(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.reportswarehouseForm = 4;
            openDailyincexp();
        }

        void openDailyincexp()
        {
        }

        private void openDailyNotes(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.reportswarehouseForm = 5;
            openDailyNotes();
        }

        private void opendwarehousereports(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.reportswarehouseForm = 1;
            opendwarehousereports();
        }

        void opendwarehousereports()
        {
        }

        private void OpenDeliveryOrders(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.reportswarehouseForm = 2;
            OpenDeliveryOrders();
        }

        private void OpenDeliveryOrders()
        {
        }

        private void openDailyReport(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.reportswarehouseForm = 3;
            openDailyReport();
        }

        void openDailyReport()
        {
        }
        #endregion

        #region Employee Module
        /// <summary>
        /// Shown only to general managers, since ProcessPermissions adds its button only for them.
        /// It builds find and new commands, then reopens the last employee screen: empForm 1 find,
        /// 2 edit.
        /// </summary>
        private void EmpModule(object sender, EventArgs e)
        {
            menu.Clear();
            menu.commandIcon = ClsGlobal.ModuleIcons.Employees;
            menu.Add(ClsGlobal.Dictionary.FindEmployee, new EventHandler(OpenEmployeeFind));
            menu.Add(ClsGlobal.Dictionary.NewEmployee, new EventHandler(OpenEmployeeEdit));

            switch (ClsGlobal.InterfaceSettings.empForm)
            {
                case 1:
                    OpenEmployeeFind();
                    break;

                case 2:
                    OpenEmployeeEdit();
                    break;

                default:
                    // no-op
                    break;
            }
        }

        private void OpenEmployeeFind(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.empForm = 1;
            OpenEmployeeFind();
        }

        private void OpenEmployeeEdit(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.empForm = 2;
            OpenEmployeeEdit();
        }
        #endregion

        #region Client Module
        /// <summary>
        /// Dispatches on clientForm, 1 find and 2 edit, after clearing the menu.
        /// </summary>
        private void ClientModule(object sender, EventArgs e)
        {
            menu.Clear();
            switch (ClsGlobal.InterfaceSettings.clientForm)
            {
                case 1:
                    OpenClientFind();
                    break;

                case 2:
                    OpenClientEdit();
                    break;

                default:
                    // no-op
                    break;
            }
        }

        private void OpenClientFind(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.clientForm = 1;
            OpenClientFind();
        }

        private void OpenClientEdit(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.clientForm = 2;
            OpenClientEdit();
        }
        #endregion

        #region Supplier Module
        /// <summary>
        /// Dispatches on supplierForm: 1 find, 2 edit, 3 add products.
        /// </summary>
        private void SupplierModule(object sender, EventArgs e)
        {
            menu.Clear();
            switch (ClsGlobal.InterfaceSettings.supplierForm)
            {
                case 1:
                    OpenSupplierFind();
                    break;

                case 2:
                    OpenSupplierEdit();
                    break;

                case 3:
                    OpenAddProducts();
                    break;

                default:
                    // no-op
                    break;
            }
        }

        private void OpenSupplierFind(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.supplierForm = 1;
            OpenSupplierFind();
        }

        private void OpenSupplierEdit(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.supplierForm = 2;
            OpenSupplierEdit();
        }

        private void OpenAddProducts(object sender, EventArgs e)
        {
            ClsGlobal.InterfaceSettings.supplierForm = 3;
            OpenAddProducts();
        }
        #endregion

        #region Notes Module

        private void OpenNotesEdit(object sender, EventArgs e)
        {
            OpenNotesEdit();
        }

        private void OpenNotesFind(object sender, EventArgs e)
        {
            OpenNotesFind();
        }
        #endregion

        #region Invoices
        private void OpenInvoiceFind(object sender, EventArgs e)
        {
            OpenInvoiceFind();
        }

        
        #endregion

        #region Stock Taking Module Events

        private void OpenStockTaking(object sender, EventArgs e)
        {
            OpenStockTaking();
        }

        private void ItemStockTaking(object sender, EventArgs e)
        {
            ItemStockTaknig();
        }

        private void OpenAnnualStockTaking(object sender, EventArgs e)
        {
            OpenAnnualStockTaking();

        }
        #endregion

        #region Preferences
        private void Preferences(object sender, EventArgs e)
        {
           
        }
        #endregion

        #region About
        /// <summary>
        /// The about dialog is modal, so the main window waits until it is closed.
        /// </summary>
        private void About(object sender, EventArgs e)
        {
            new About().ShowDialog();
        }
        #endregion

        #region LogOut
        /// <summary>
        /// Toolbar logout. It empties the strip and alert lists, hides the window and resets the
        /// shared screen counters to 1. It then closes every hosted form and runs a new login and
        /// permission build before showing the window maximised again. Cancelling the new login
        /// exits the program.
        /// </summary>
        private void LogOut(object sender, EventArgs e)
        {
            alertFree = false;
            toolStripModules.Items.Clear();
            ClearAlertNodes();
            this.Hide();
            //Clear globals
            ClsGlobal.SharedData.currentEmployee = null;
            ClsGlobal.InterfaceSettings.orderForm = 1;
            ClsGlobal.InterfaceSettings.itemForm = 1;
            ClsGlobal.InterfaceSettings.shipForm = 1;
            ClsGlobal.InterfaceSettings.empForm = 1;
            ClsGlobal.InterfaceSettings.clientForm = 1;
            ClsGlobal.InterfaceSettings.supplierForm = 1;
            ClsGlobal.InterfaceSettings.reportswarehouseForm = 1;
            // The previous user's screens; ProcessPermissions makes the next user's.
            foreach (Form form in pnlFormHost.Controls.OfType<Form>().ToList())
                form.Close();

            // Go back to login panel
            Authenticate();
            // Creates the next user's toolbar and child screens; it needs currentEmployee from
            // Authenticate, which has just run.
            ProcessPermissions();
            this.WindowState = FormWindowState.Maximized;
            this.Show();
        }
        #endregion

        #region Exit
        /// <summary>
        /// Closing the window raises FormClosing, which ends the whole process.
        /// </summary>
        private void Exit(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Accounting Chart

        public void OpenAccountingChart()
        {
        }

        void OpenAccountingChart(object sender, EventArgs e)
        {
        }

      
        #endregion

        #region Annual Accounts

        public void OpenAnnualAccounts()
        {
        }

        void OpenAnnualAccounts(object sender, EventArgs e)
        {
        }

        #endregion

        #region Journal

        public void OpenJournal()
        {
        }

        void OpenJournal(object sender, EventArgs e)
        {
        }

        #endregion

        #region Price History
        private void OpenPriceHistroy(object sender, EventArgs e)
        {
            menu.Clear();
        }

        #endregion

        private void FormParent_Layout(object sender, LayoutEventArgs e)
        {

        }

        private void lnkSupplierFind_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void lblCommands_Click(object sender, EventArgs e)
        {

        }

        private void pnlCommands_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Static, so it stays set for the rest of the process once shutdown has begun.
        /// </summary>
        private static bool exiting;

        private void FormParent_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono's Application.Exit raises FormClosing again; the flag keeps it from recursing.
            if (exiting)
                return;
            // The flag is set before Application.Exit so the nested FormClosing returns at once.
            exiting = true;
            Application.Exit();
            // Ends the process with code 0 even if other windows or foreground threads are still
            // alive.
            Environment.Exit(0);
        }

        /// <summary>
        /// Runs the expired-discount stored procedure for this branch at most once per 24 hours of
        /// server time, checked every ten minutes. A branch with no log record counts as due. A
        /// successful run inserts or updates the log with the server time read before the run. A
        /// failed run only shows a message and leaves the log untouched, so the next tick ten
        /// minutes later tries again. For example, last run 08:00 and tick 07:55 next day gives
        /// 23.9 hours and skips; at 08:05 it gives about 24.1 and runs.
        /// </summary>
        private void Check_pricediscount_Tick(object sender, EventArgs e)
        {
            double hours = 0;
            ClsBranch branch = ClsGlobal.SharedData.currentBranch;

            ClsUpdate_expired_dicouts_log update_Expired_Dicouts_Log;

            ClsUpdate_expired_dicouts_log.Functions.GetRecord($@" uedl_br_id = {branch.br_id}", out update_Expired_Dicouts_Log);

            // Read once before deciding, so the stored last-update time is the moment the check
            // started rather than when the procedure finished.
            var serverdate = CGlobal.GetServerDateTime();
            if (update_Expired_Dicouts_Log == null)
            {
                hours = 24;
            }
            else hours = (serverdate - (DateTime)update_Expired_Dicouts_Log.uedl_last_update_date).TotalHours;

            if (hours >= 24)
            {
                string query = $@"Exec UpdateExpire_discountproce 
--Excute query to update discpunt price in Check_pricediscount_Tick()";
                bool result = ClsFenmevik.sqlEngine.NonQueryCommand(query);
                if (result)
                {
                    if (update_Expired_Dicouts_Log == null)
                    {
                        update_Expired_Dicouts_Log = new ClsUpdate_expired_dicouts_log();
                        update_Expired_Dicouts_Log.uedl_br_id = branch.br_id;
                        update_Expired_Dicouts_Log.uedl_last_update_date = serverdate;
                        update_Expired_Dicouts_Log.Add();

                    }
                    else
                    {
                        update_Expired_Dicouts_Log.uedl_last_update_date = serverdate;
                        update_Expired_Dicouts_Log.Update();

                    }
                }

                else System.Windows.Forms.MessageBox.Show("عدم اتمام التحديث لجميع البيانات بشكل صحيح");



            }


        }

        /// <summary>
        /// Self-update from the FTP folder configured in CGlobal. It downloads the file named like
        /// this executable from the server's "UpdateFolder" into a local temp folder and compares
        /// versions. If the download is newer and the user agrees, it installs the update service
        /// when missing and starts it with the executable path and connection string as arguments.
        /// The process then exits at once. If no newer version is found it only shows a message.
        /// </summary>
        private void Update_Click(object sender, EventArgs e)
        {
            string localFileName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Assembly.GetExecutingAssembly().GetName().Name.ToString() + ".exe");
            var configs = CGlobal.GetFtpConfigs();

            // Config entries are matched by comparing the hash codes of the key strings, so an
            // entry whose key equals the configured name always matches; FirstOrDefault yields
            // null when nothing matches.
            var path = configs.Where(x => x.Item1.GetHashCode() == CGlobal.Config_FtPServer.Servername.GetHashCode()).Select(x => x.Item2).FirstOrDefault();
            var username = configs.Where(x => x.Item1.GetHashCode() == CGlobal.Config_FtPServer.ServerUserName.GetHashCode()).Select(x => x.Item2).FirstOrDefault();
            var password = configs.Where(x => x.Item1.GetHashCode() == CGlobal.Config_FtPServer.ServerPassword.GetHashCode()).Select(x => x.Item2).FirstOrDefault();

            path = System.IO.Path.Combine(path, "UpdateFolder");

            var dist = CGlobal.DownloadFile(System.IO.Path.Combine(path, System.IO.Path.GetFileName(localFileName)), System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp"), username, password);
            string newVersion = "";
            string OldVersion = "";
            if (CGlobal.IsNewVersion(dist, localFileName, out newVersion, out OldVersion))
            {
                DialogResult res = MessageBox.Show("يوجد اصدار جديد لهذا البرنامج \n سيتم تحديث الاصدار من " + OldVersion + " الي " + newVersion + " \n هل انت موافق علي التحديث؟", "تحديث", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                if (res == DialogResult.Yes)
                {
                    try
                    {
                        // Looked up before the files are checked; a null result means the service
                        // is not installed and is installed below.
                        ServiceController sc = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "FenmevikUpdate");
                        string arg = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateService");
                        // Both the UpdateService folder and the service executable inside it must
                        // exist, otherwise the update stops with an error message and nothing is
                        // installed or started.
                        if (!System.IO.Directory.Exists(arg) || !System.IO.File.Exists(System.IO.Path.Combine(arg, System.IO.Path.GetFileName("UpdateBackgroundService.exe"))))
                        {
                            MessageBox.Show("Update Service is not Exist on your local machine please install it or chek the support team", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            return;

                        }
                        if (sc == null)
                        {

                            ProcessStartInfo info = new ProcessStartInfo();
                            // The service is installed with the .NET Framework 4 InstallUtil at a
                            // fixed path; the "runas" verb asks for elevation, and WaitForExit
                            // makes the start below wait until installation has finished.
                            info.FileName = @"C:\Windows\Microsoft.NET\Framework\v4.0.30319\InstallUtil.exe";
                            info.Arguments = "\"" + System.IO.Path.Combine(arg, "UpdateBackgroundService.exe") + "\"";
                            info.WindowStyle = ProcessWindowStyle.Hidden;
                            info.Verb = "runas";
                            Process hiddenProcess = new Process();
                            hiddenProcess.StartInfo = info;
                            hiddenProcess.Start();
                            hiddenProcess.WaitForExit();
                        }
                        ProcessStartInfo startServiceInfo = new ProcessStartInfo();
                        startServiceInfo.FileName = System.IO.Path.Combine(Environment.SystemDirectory, "sc.exe");
                        // sc.exe receives the local executable path and the current connection
                        // string, each quoted, as start arguments for the service.
                        startServiceInfo.Arguments = "start FenmevikUpdate " + "\"" + localFileName + "\" \"" + CGlobal.GetConnectionString() + "\" ";
                        startServiceInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startServiceInfo.Verb = "runas";
                        Process startServiceProcess = new Process();
                        startServiceProcess.StartInfo = startServiceInfo;
                        startServiceProcess.Start();
                        // The process ends right after sc.exe is launched, without waiting for the
                        // service to start.
                        Environment.Exit(0);
                    }
                    catch (Exception ex)
                    {
                        ClsFenmevik.LogError(ex);
                        MessageBox.Show("حدث خطأ اثناء تحديث البرنامج", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                } 

            }
            else
            {
                MessageBox.Show("لا يوجد اصدار جديد حاليا !!");                             
            }           
        }

        /// <summary>
        /// Standard designer disposal: the component container releases the timers, image lists and
        /// tooltip before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It creates the five root alert nodes that ClearAlertNodes indexes
        /// and the imgLstModIcons order the constructor picks icons from by position. It sets the
        /// timer intervals: alerts and replication 60000 ms (replication later overridden by
        /// Replicate), session watchdog 60000, discount check 600000, clock 1000 and already
        /// enabled. The window is an MDI container laid out right to left and starts maximised,
        /// while pnlAlertsArea and pnlAllCommands start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormParent));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("المدفوعات");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("تغيير اسعار");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("سلع مسحوبة");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("سلع واردة");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("سلع نفدت");
            this.pnlModules = new System.Windows.Forms.Panel();
            this.Update = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.toolStripModules = new System.Windows.Forms.ToolStrip();
            this.pnlFormHost = new System.Windows.Forms.Panel();
            this.pnlAllCommands = new System.Windows.Forms.Panel();
            this.lnkInvoicesFind = new System.Windows.Forms.LinkLabel();
            this.lnkNotesEdit = new System.Windows.Forms.LinkLabel();
            this.lnkNotesFind = new System.Windows.Forms.LinkLabel();
            this.lnkSupplierEdit = new System.Windows.Forms.LinkLabel();
            this.lnkSupplierFind = new System.Windows.Forms.LinkLabel();
            this.lnkClientEdit = new System.Windows.Forms.LinkLabel();
            this.lnkClientFind = new System.Windows.Forms.LinkLabel();
            this.lnkEmployeeEdit = new System.Windows.Forms.LinkLabel();
            this.lnkEmployeeFind = new System.Windows.Forms.LinkLabel();
            this.lnkReports = new System.Windows.Forms.LinkLabel();
            this.lnkShipmentEdit = new System.Windows.Forms.LinkLabel();
            this.lnkShipmentFind = new System.Windows.Forms.LinkLabel();
            this.lnkBranches = new System.Windows.Forms.LinkLabel();
            this.lnkItemRelocation = new System.Windows.Forms.LinkLabel();
            this.lnkItemTypes = new System.Windows.Forms.LinkLabel();
            this.lnkItemEdit = new System.Windows.Forms.LinkLabel();
            this.lnkItemFind = new System.Windows.Forms.LinkLabel();
            this.lnkOrderEdit = new System.Windows.Forms.LinkLabel();
            this.lnkOrderFind = new System.Windows.Forms.LinkLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imgLstModIcons = new System.Windows.Forms.ImageList(this.components);
            this.pnlSide = new System.Windows.Forms.Panel();
            this.pnlCommandsArea = new System.Windows.Forms.Panel();
            this.pnlTitleCommands = new System.Windows.Forms.Panel();
            this.lblCommands = new System.Windows.Forms.Label();
            this.pnlCommands = new System.Windows.Forms.Panel();
            this.pnlAlertsArea = new System.Windows.Forms.Panel();
            this.treeViewAlerts = new System.Windows.Forms.TreeView();
            this.pnlTitleAlerts = new System.Windows.Forms.Panel();
            this.lblAlerts = new System.Windows.Forms.Label();
            this.timAlerts = new System.Windows.Forms.Timer(this.components);
            this.prgUpdating = new System.Windows.Forms.ProgressBar();
            this.lblUpdating = new System.Windows.Forms.Label();
            this.pnlUpdating = new System.Windows.Forms.Panel();
            this.lblBranch = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.timReplication = new System.Windows.Forms.Timer(this.components);
            this.proc_Synchronizer = new System.Diagnostics.Process();
            this.imgLstInterface = new System.Windows.Forms.ImageList(this.components);
            this.lblDate = new System.Windows.Forms.Label();
            this.timDate = new System.Windows.Forms.Timer(this.components);
            this.lblTime = new System.Windows.Forms.Label();
            this.lblHijri = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picA = new System.Windows.Forms.PictureBox();
            this.pnlHeadRight = new System.Windows.Forms.Panel();
            this.pnlHeadMid = new System.Windows.Forms.Panel();
            this.pnlHeadLeft = new System.Windows.Forms.Panel();
            this.picD = new System.Windows.Forms.PictureBox();
            this.picC = new System.Windows.Forms.PictureBox();
            this.picB = new System.Windows.Forms.PictureBox();
            this.isLogged = new System.Windows.Forms.Timer(this.components);
            this.Check_pricediscount = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlModules.SuspendLayout();
            this.pnlFormHost.SuspendLayout();
            this.pnlAllCommands.SuspendLayout();
            this.pnlSide.SuspendLayout();
            this.pnlCommandsArea.SuspendLayout();
            this.pnlTitleCommands.SuspendLayout();
            this.pnlAlertsArea.SuspendLayout();
            this.pnlTitleAlerts.SuspendLayout();
            this.pnlUpdating.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlModules
            // 
            this.pnlModules.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlModules.Controls.Add(this.Update);
            this.pnlModules.Controls.Add(this.toolStripModules);
            this.pnlModules.Location = new System.Drawing.Point(179, 68);
            this.pnlModules.Name = "pnlModules";
            this.pnlModules.Size = new System.Drawing.Size(608, 36);
            this.pnlModules.TabIndex = 0;
            // 
            // Update
            // 
            this.Update.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Update.ImageIndex = 54;
            this.Update.ImageList = this.imageList2;
            this.Update.Location = new System.Drawing.Point(3, 0);
            this.Update.Name = "Update";
            this.Update.Size = new System.Drawing.Size(36, 33);
            this.Update.TabIndex = 1;
            this.toolTip1.SetToolTip(this.Update, "تحديث البرنامج");
            this.Update.UseVisualStyleBackColor = true;
            this.Update.Click += new System.EventHandler(this.Update_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            this.imageList2.Images.SetKeyName(3, "");
            this.imageList2.Images.SetKeyName(4, "");
            this.imageList2.Images.SetKeyName(5, "");
            this.imageList2.Images.SetKeyName(6, "");
            this.imageList2.Images.SetKeyName(7, "");
            this.imageList2.Images.SetKeyName(8, "");
            this.imageList2.Images.SetKeyName(9, "Invoices.png");
            this.imageList2.Images.SetKeyName(10, "preferences.png");
            this.imageList2.Images.SetKeyName(11, "");
            this.imageList2.Images.SetKeyName(12, "");
            this.imageList2.Images.SetKeyName(13, "transfer.png");
            this.imageList2.Images.SetKeyName(14, "Sellelor2.ico");
            this.imageList2.Images.SetKeyName(15, "employee.png");
            this.imageList2.Images.SetKeyName(16, "suppliers.png");
            this.imageList2.Images.SetKeyName(17, "Amounts.ico");
            this.imageList2.Images.SetKeyName(18, "Acct - Annual.ico");
            this.imageList2.Images.SetKeyName(19, "journal.ico");
            this.imageList2.Images.SetKeyName(20, "adjustments.ico");
            this.imageList2.Images.SetKeyName(21, "Module-Frame.jpg");
            this.imageList2.Images.SetKeyName(22, "top.ico");
            this.imageList2.Images.SetKeyName(23, "warehouse48.ico");
            this.imageList2.Images.SetKeyName(24, "daily notes 48.ico");
            this.imageList2.Images.SetKeyName(25, "daily report 48.ico");
            this.imageList2.Images.SetKeyName(26, "delivery 48.ico");
            this.imageList2.Images.SetKeyName(27, "warehouse48.ico");
            this.imageList2.Images.SetKeyName(28, "price history 48.ico");
            this.imageList2.Images.SetKeyName(29, "Hopstarter-Mac-Folders-Adobe-PDF.ico");
            this.imageList2.Images.SetKeyName(30, "produc_Line_1.ico");
            this.imageList2.Images.SetKeyName(31, "UploadExcel_PDF._1ico.ico");
            this.imageList2.Images.SetKeyName(32, "EditPricesico_3.ico");
            this.imageList2.Images.SetKeyName(33, "EditImages_2.ico");
            this.imageList2.Images.SetKeyName(34, "EditProduct.ico");
            this.imageList2.Images.SetKeyName(35, "linkProducts_2.ico");
            this.imageList2.Images.SetKeyName(36, "LogsScreen.ico");
            this.imageList2.Images.SetKeyName(37, "offersico_1.ico");
            this.imageList2.Images.SetKeyName(38, "ReadPices_1.ico");
            this.imageList2.Images.SetKeyName(39, "offersico_2.ico");
            this.imageList2.Images.SetKeyName(40, "logs48.ico");
            this.imageList2.Images.SetKeyName(41, "offersAdd48.ico");
            this.imageList2.Images.SetKeyName(42, "linkScreen48.ico");
            this.imageList2.Images.SetKeyName(43, "Prices48.ico");
            this.imageList2.Images.SetKeyName(44, "editImages48.ico");
            this.imageList2.Images.SetKeyName(45, "PriceHistory48.ico");
            this.imageList2.Images.SetKeyName(46, "bell.ico");
            this.imageList2.Images.SetKeyName(47, "ads.jpg");
            this.imageList2.Images.SetKeyName(48, "search-ads-3-1093984.png");
            this.imageList2.Images.SetKeyName(49, "logs48.ico");
            this.imageList2.Images.SetKeyName(50, "temprory.png");
            this.imageList2.Images.SetKeyName(51, "find32.ico");
            this.imageList2.Images.SetKeyName(52, "replace2.png");
            this.imageList2.Images.SetKeyName(53, "findproduct.png");
            this.imageList2.Images.SetKeyName(54, "network_cloud_refres_INGdq.ico");
            this.imageList2.Images.SetKeyName(55, "software_update_avai_Qgmxv.ico");
            // 
            // toolStripModules
            // 
            this.toolStripModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripModules.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripModules.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripModules.Location = new System.Drawing.Point(0, 0);
            this.toolStripModules.Name = "toolStripModules";
            this.toolStripModules.Size = new System.Drawing.Size(608, 36);
            this.toolStripModules.TabIndex = 0;
            // 
            // pnlFormHost
            // 
            this.pnlFormHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFormHost.AutoScroll = true;
            this.pnlFormHost.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFormHost.Controls.Add(this.pnlAllCommands);
            this.pnlFormHost.Location = new System.Drawing.Point(179, 106);
            this.pnlFormHost.Name = "pnlFormHost";
            this.pnlFormHost.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlFormHost.Size = new System.Drawing.Size(608, 421);
            this.pnlFormHost.TabIndex = 0;
            // 
            // pnlAllCommands
            // 
            this.pnlAllCommands.BackColor = System.Drawing.Color.White;
            this.pnlAllCommands.Controls.Add(this.lnkInvoicesFind);
            this.pnlAllCommands.Controls.Add(this.lnkNotesEdit);
            this.pnlAllCommands.Controls.Add(this.lnkNotesFind);
            this.pnlAllCommands.Controls.Add(this.lnkSupplierEdit);
            this.pnlAllCommands.Controls.Add(this.lnkSupplierFind);
            this.pnlAllCommands.Controls.Add(this.lnkClientEdit);
            this.pnlAllCommands.Controls.Add(this.lnkClientFind);
            this.pnlAllCommands.Controls.Add(this.lnkEmployeeEdit);
            this.pnlAllCommands.Controls.Add(this.lnkEmployeeFind);
            this.pnlAllCommands.Controls.Add(this.lnkReports);
            this.pnlAllCommands.Controls.Add(this.lnkShipmentEdit);
            this.pnlAllCommands.Controls.Add(this.lnkShipmentFind);
            this.pnlAllCommands.Controls.Add(this.lnkBranches);
            this.pnlAllCommands.Controls.Add(this.lnkItemRelocation);
            this.pnlAllCommands.Controls.Add(this.lnkItemTypes);
            this.pnlAllCommands.Controls.Add(this.lnkItemEdit);
            this.pnlAllCommands.Controls.Add(this.lnkItemFind);
            this.pnlAllCommands.Controls.Add(this.lnkOrderEdit);
            this.pnlAllCommands.Controls.Add(this.lnkOrderFind);
            this.pnlAllCommands.Location = new System.Drawing.Point(47, 32);
            this.pnlAllCommands.Name = "pnlAllCommands";
            this.pnlAllCommands.Size = new System.Drawing.Size(212, 301);
            this.pnlAllCommands.TabIndex = 0;
            this.pnlAllCommands.Visible = false;
            // 
            // lnkInvoicesFind
            // 
            this.lnkInvoicesFind.AutoSize = true;
            this.lnkInvoicesFind.Location = new System.Drawing.Point(122, 183);
            this.lnkInvoicesFind.Name = "lnkInvoicesFind";
            this.lnkInvoicesFind.Size = new System.Drawing.Size(67, 13);
            this.lnkInvoicesFind.TabIndex = 18;
            this.lnkInvoicesFind.TabStop = true;
            this.lnkInvoicesFind.Text = "InvoicesFind";
            // 
            // lnkNotesEdit
            // 
            this.lnkNotesEdit.AutoSize = true;
            this.lnkNotesEdit.Location = new System.Drawing.Point(122, 162);
            this.lnkNotesEdit.Name = "lnkNotesEdit";
            this.lnkNotesEdit.Size = new System.Drawing.Size(53, 13);
            this.lnkNotesEdit.TabIndex = 17;
            this.lnkNotesEdit.TabStop = true;
            this.lnkNotesEdit.Text = "NotesEdit";
            // 
            // lnkNotesFind
            // 
            this.lnkNotesFind.AutoSize = true;
            this.lnkNotesFind.Location = new System.Drawing.Point(122, 141);
            this.lnkNotesFind.Name = "lnkNotesFind";
            this.lnkNotesFind.Size = new System.Drawing.Size(55, 13);
            this.lnkNotesFind.TabIndex = 16;
            this.lnkNotesFind.TabStop = true;
            this.lnkNotesFind.Text = "NotesFind";
            // 
            // lnkSupplierEdit
            // 
            this.lnkSupplierEdit.AutoSize = true;
            this.lnkSupplierEdit.Location = new System.Drawing.Point(122, 120);
            this.lnkSupplierEdit.Name = "lnkSupplierEdit";
            this.lnkSupplierEdit.Size = new System.Drawing.Size(63, 13);
            this.lnkSupplierEdit.TabIndex = 15;
            this.lnkSupplierEdit.TabStop = true;
            this.lnkSupplierEdit.Text = "SupplierEdit";
            // 
            // lnkSupplierFind
            // 
            this.lnkSupplierFind.AutoSize = true;
            this.lnkSupplierFind.Location = new System.Drawing.Point(122, 99);
            this.lnkSupplierFind.Name = "lnkSupplierFind";
            this.lnkSupplierFind.Size = new System.Drawing.Size(65, 13);
            this.lnkSupplierFind.TabIndex = 14;
            this.lnkSupplierFind.TabStop = true;
            this.lnkSupplierFind.Text = "SupplierFind";
            this.lnkSupplierFind.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSupplierFind_LinkClicked);
            // 
            // lnkClientEdit
            // 
            this.lnkClientEdit.AutoSize = true;
            this.lnkClientEdit.Location = new System.Drawing.Point(122, 78);
            this.lnkClientEdit.Name = "lnkClientEdit";
            this.lnkClientEdit.Size = new System.Drawing.Size(52, 13);
            this.lnkClientEdit.TabIndex = 13;
            this.lnkClientEdit.TabStop = true;
            this.lnkClientEdit.Text = "ClientEdit";
            // 
            // lnkClientFind
            // 
            this.lnkClientFind.AutoSize = true;
            this.lnkClientFind.Location = new System.Drawing.Point(122, 57);
            this.lnkClientFind.Name = "lnkClientFind";
            this.lnkClientFind.Size = new System.Drawing.Size(54, 13);
            this.lnkClientFind.TabIndex = 12;
            this.lnkClientFind.TabStop = true;
            this.lnkClientFind.Text = "ClientFind";
            // 
            // lnkEmployeeEdit
            // 
            this.lnkEmployeeEdit.AutoSize = true;
            this.lnkEmployeeEdit.Location = new System.Drawing.Point(122, 36);
            this.lnkEmployeeEdit.Name = "lnkEmployeeEdit";
            this.lnkEmployeeEdit.Size = new System.Drawing.Size(71, 13);
            this.lnkEmployeeEdit.TabIndex = 11;
            this.lnkEmployeeEdit.TabStop = true;
            this.lnkEmployeeEdit.Text = "EmployeeEdit";
            // 
            // lnkEmployeeFind
            // 
            this.lnkEmployeeFind.AutoSize = true;
            this.lnkEmployeeFind.Location = new System.Drawing.Point(122, 15);
            this.lnkEmployeeFind.Name = "lnkEmployeeFind";
            this.lnkEmployeeFind.Size = new System.Drawing.Size(73, 13);
            this.lnkEmployeeFind.TabIndex = 10;
            this.lnkEmployeeFind.TabStop = true;
            this.lnkEmployeeFind.Text = "EmployeeFind";
            // 
            // lnkReports
            // 
            this.lnkReports.AutoSize = true;
            this.lnkReports.Location = new System.Drawing.Point(29, 204);
            this.lnkReports.Name = "lnkReports";
            this.lnkReports.Size = new System.Drawing.Size(45, 13);
            this.lnkReports.TabIndex = 9;
            this.lnkReports.TabStop = true;
            this.lnkReports.Text = "Reports";
            // 
            // lnkShipmentEdit
            // 
            this.lnkShipmentEdit.AutoSize = true;
            this.lnkShipmentEdit.Location = new System.Drawing.Point(29, 183);
            this.lnkShipmentEdit.Name = "lnkShipmentEdit";
            this.lnkShipmentEdit.Size = new System.Drawing.Size(69, 13);
            this.lnkShipmentEdit.TabIndex = 8;
            this.lnkShipmentEdit.TabStop = true;
            this.lnkShipmentEdit.Text = "ShipmentEdit";
            // 
            // lnkShipmentFind
            // 
            this.lnkShipmentFind.AutoSize = true;
            this.lnkShipmentFind.Location = new System.Drawing.Point(29, 162);
            this.lnkShipmentFind.Name = "lnkShipmentFind";
            this.lnkShipmentFind.Size = new System.Drawing.Size(71, 13);
            this.lnkShipmentFind.TabIndex = 7;
            this.lnkShipmentFind.TabStop = true;
            this.lnkShipmentFind.Text = "ShipmentFind";
            // 
            // lnkBranches
            // 
            this.lnkBranches.AutoSize = true;
            this.lnkBranches.Location = new System.Drawing.Point(29, 141);
            this.lnkBranches.Name = "lnkBranches";
            this.lnkBranches.Size = new System.Drawing.Size(51, 13);
            this.lnkBranches.TabIndex = 6;
            this.lnkBranches.TabStop = true;
            this.lnkBranches.Text = "Branches";
            // 
            // lnkItemRelocation
            // 
            this.lnkItemRelocation.AutoSize = true;
            this.lnkItemRelocation.Location = new System.Drawing.Point(29, 120);
            this.lnkItemRelocation.Name = "lnkItemRelocation";
            this.lnkItemRelocation.Size = new System.Drawing.Size(79, 13);
            this.lnkItemRelocation.TabIndex = 5;
            this.lnkItemRelocation.TabStop = true;
            this.lnkItemRelocation.Text = "ItemRelocation";
            // 
            // lnkItemTypes
            // 
            this.lnkItemTypes.AutoSize = true;
            this.lnkItemTypes.Location = new System.Drawing.Point(29, 99);
            this.lnkItemTypes.Name = "lnkItemTypes";
            this.lnkItemTypes.Size = new System.Drawing.Size(58, 13);
            this.lnkItemTypes.TabIndex = 4;
            this.lnkItemTypes.TabStop = true;
            this.lnkItemTypes.Text = "ItemTypes";
            // 
            // lnkItemEdit
            // 
            this.lnkItemEdit.AutoSize = true;
            this.lnkItemEdit.Location = new System.Drawing.Point(29, 78);
            this.lnkItemEdit.Name = "lnkItemEdit";
            this.lnkItemEdit.Size = new System.Drawing.Size(47, 13);
            this.lnkItemEdit.TabIndex = 3;
            this.lnkItemEdit.TabStop = true;
            this.lnkItemEdit.Text = "ItemEdit";
            // 
            // lnkItemFind
            // 
            this.lnkItemFind.AutoSize = true;
            this.lnkItemFind.Location = new System.Drawing.Point(29, 57);
            this.lnkItemFind.Name = "lnkItemFind";
            this.lnkItemFind.Size = new System.Drawing.Size(49, 13);
            this.lnkItemFind.TabIndex = 2;
            this.lnkItemFind.TabStop = true;
            this.lnkItemFind.Text = "ItemFind";
            // 
            // lnkOrderEdit
            // 
            this.lnkOrderEdit.AutoSize = true;
            this.lnkOrderEdit.Location = new System.Drawing.Point(29, 36);
            this.lnkOrderEdit.Name = "lnkOrderEdit";
            this.lnkOrderEdit.Size = new System.Drawing.Size(53, 13);
            this.lnkOrderEdit.TabIndex = 1;
            this.lnkOrderEdit.TabStop = true;
            this.lnkOrderEdit.Text = "OrderEdit";
            // 
            // lnkOrderFind
            // 
            this.lnkOrderFind.AutoSize = true;
            this.lnkOrderFind.Location = new System.Drawing.Point(29, 15);
            this.lnkOrderFind.Name = "lnkOrderFind";
            this.lnkOrderFind.Size = new System.Drawing.Size(55, 13);
            this.lnkOrderFind.TabIndex = 0;
            this.lnkOrderFind.TabStop = true;
            this.lnkOrderFind.Text = "OrderFind";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "alarm_small.ico");
            this.imageList1.Images.SetKeyName(1, "payment.ico");
            this.imageList1.Images.SetKeyName(2, "priceChange.ico");
            this.imageList1.Images.SetKeyName(3, "outgoing.ico");
            this.imageList1.Images.SetKeyName(4, "incoming.ico");
            this.imageList1.Images.SetKeyName(5, "outOfStock.ico");
            this.imageList1.Images.SetKeyName(6, "alarmclock.ico");
            // 
            // imgLstModIcons
            // 
            this.imgLstModIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLstModIcons.ImageStream")));
            this.imgLstModIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLstModIcons.Images.SetKeyName(0, "");
            this.imgLstModIcons.Images.SetKeyName(1, "");
            this.imgLstModIcons.Images.SetKeyName(2, "");
            this.imgLstModIcons.Images.SetKeyName(3, "");
            this.imgLstModIcons.Images.SetKeyName(4, "");
            this.imgLstModIcons.Images.SetKeyName(5, "");
            this.imgLstModIcons.Images.SetKeyName(6, "");
            this.imgLstModIcons.Images.SetKeyName(7, "");
            this.imgLstModIcons.Images.SetKeyName(8, "");
            this.imgLstModIcons.Images.SetKeyName(9, "Invoices.png");
            this.imgLstModIcons.Images.SetKeyName(10, "preferences.png");
            this.imgLstModIcons.Images.SetKeyName(11, "");
            this.imgLstModIcons.Images.SetKeyName(12, "");
            this.imgLstModIcons.Images.SetKeyName(13, "transfer.png");
            this.imgLstModIcons.Images.SetKeyName(14, "Sellelor2.ico");
            this.imgLstModIcons.Images.SetKeyName(15, "employee.png");
            this.imgLstModIcons.Images.SetKeyName(16, "suppliers.png");
            this.imgLstModIcons.Images.SetKeyName(17, "Amounts.ico");
            this.imgLstModIcons.Images.SetKeyName(18, "Acct - Annual.ico");
            this.imgLstModIcons.Images.SetKeyName(19, "journal.ico");
            this.imgLstModIcons.Images.SetKeyName(20, "adjustments.ico");
            this.imgLstModIcons.Images.SetKeyName(21, "Module-Frame.jpg");
            this.imgLstModIcons.Images.SetKeyName(22, "top.ico");
            this.imgLstModIcons.Images.SetKeyName(23, "warehouse48.ico");
            this.imgLstModIcons.Images.SetKeyName(24, "daily notes 48.ico");
            this.imgLstModIcons.Images.SetKeyName(25, "daily report 48.ico");
            this.imgLstModIcons.Images.SetKeyName(26, "delivery 48.ico");
            this.imgLstModIcons.Images.SetKeyName(27, "warehouse48.ico");
            this.imgLstModIcons.Images.SetKeyName(28, "price history 48.ico");
            this.imgLstModIcons.Images.SetKeyName(29, "Hopstarter-Mac-Folders-Adobe-PDF.ico");
            this.imgLstModIcons.Images.SetKeyName(30, "produc_Line_1.ico");
            this.imgLstModIcons.Images.SetKeyName(31, "UploadExcel_PDF._1ico.ico");
            this.imgLstModIcons.Images.SetKeyName(32, "EditPricesico_3.ico");
            this.imgLstModIcons.Images.SetKeyName(33, "EditImages_2.ico");
            this.imgLstModIcons.Images.SetKeyName(34, "EditProduct.ico");
            this.imgLstModIcons.Images.SetKeyName(35, "linkProducts_2.ico");
            this.imgLstModIcons.Images.SetKeyName(36, "LogsScreen.ico");
            this.imgLstModIcons.Images.SetKeyName(37, "offersico_1.ico");
            this.imgLstModIcons.Images.SetKeyName(38, "ReadPices_1.ico");
            this.imgLstModIcons.Images.SetKeyName(39, "offersico_2.ico");
            this.imgLstModIcons.Images.SetKeyName(40, "logs48.ico");
            this.imgLstModIcons.Images.SetKeyName(41, "offersAdd48.ico");
            this.imgLstModIcons.Images.SetKeyName(42, "linkScreen48.ico");
            this.imgLstModIcons.Images.SetKeyName(43, "Prices48.ico");
            this.imgLstModIcons.Images.SetKeyName(44, "editImages48.ico");
            this.imgLstModIcons.Images.SetKeyName(45, "PriceHistory48.ico");
            this.imgLstModIcons.Images.SetKeyName(46, "bell.ico");
            this.imgLstModIcons.Images.SetKeyName(47, "ads.jpg");
            this.imgLstModIcons.Images.SetKeyName(48, "search-ads-3-1093984.png");
            this.imgLstModIcons.Images.SetKeyName(49, "logs48.ico");
            this.imgLstModIcons.Images.SetKeyName(50, "temprory.png");
            this.imgLstModIcons.Images.SetKeyName(51, "find32.ico");
            this.imgLstModIcons.Images.SetKeyName(52, "replace2.png");
            this.imgLstModIcons.Images.SetKeyName(53, "findproduct.png");
            this.imgLstModIcons.Images.SetKeyName(54, "updateimages.png");
            this.imgLstModIcons.Images.SetKeyName(55, "live_downloads_15409.ico");
            // 
            // pnlSide
            // 
            this.pnlSide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlSide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(91)))), ((int)(((byte)(177)))));
            this.pnlSide.Controls.Add(this.pnlCommandsArea);
            this.pnlSide.Controls.Add(this.pnlAlertsArea);
            this.pnlSide.Location = new System.Drawing.Point(5, 104);
            this.pnlSide.Name = "pnlSide";
            this.pnlSide.Size = new System.Drawing.Size(170, 423);
            this.pnlSide.TabIndex = 0;
            // 
            // pnlCommandsArea
            // 
            this.pnlCommandsArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCommandsArea.BackColor = System.Drawing.Color.Transparent;
            this.pnlCommandsArea.Controls.Add(this.pnlTitleCommands);
            this.pnlCommandsArea.Controls.Add(this.pnlCommands);
            this.pnlCommandsArea.Location = new System.Drawing.Point(0, 0);
            this.pnlCommandsArea.Name = "pnlCommandsArea";
            this.pnlCommandsArea.Size = new System.Drawing.Size(170, 174);
            this.pnlCommandsArea.TabIndex = 1;
            // 
            // pnlTitleCommands
            // 
            this.pnlTitleCommands.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTitleCommands.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTitleCommands.BackgroundImage")));
            this.pnlTitleCommands.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTitleCommands.Controls.Add(this.lblCommands);
            this.pnlTitleCommands.Location = new System.Drawing.Point(0, 0);
            this.pnlTitleCommands.Name = "pnlTitleCommands";
            this.pnlTitleCommands.Size = new System.Drawing.Size(170, 28);
            this.pnlTitleCommands.TabIndex = 0;
            // 
            // lblCommands
            // 
            this.lblCommands.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCommands.BackColor = System.Drawing.Color.Transparent;
            this.lblCommands.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommands.ForeColor = System.Drawing.Color.White;
            this.lblCommands.Location = new System.Drawing.Point(3, 2);
            this.lblCommands.Name = "lblCommands";
            this.lblCommands.Size = new System.Drawing.Size(139, 23);
            this.lblCommands.TabIndex = 0;
            this.lblCommands.Text = "الأوامر";
            this.lblCommands.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCommands
            // 
            this.pnlCommands.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCommands.AutoScroll = true;
            this.pnlCommands.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCommands.BackgroundImage")));
            this.pnlCommands.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCommands.Location = new System.Drawing.Point(1, 28);
            this.pnlCommands.Name = "pnlCommands";
            this.pnlCommands.Size = new System.Drawing.Size(168, 146);
            this.pnlCommands.TabIndex = 0;
            // 
            // pnlAlertsArea
            // 
            this.pnlAlertsArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAlertsArea.BackColor = System.Drawing.Color.Transparent;
            this.pnlAlertsArea.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlAlertsArea.BackgroundImage")));
            this.pnlAlertsArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlAlertsArea.Controls.Add(this.treeViewAlerts);
            this.pnlAlertsArea.Controls.Add(this.pnlTitleAlerts);
            this.pnlAlertsArea.Location = new System.Drawing.Point(0, 304);
            this.pnlAlertsArea.Name = "pnlAlertsArea";
            this.pnlAlertsArea.Size = new System.Drawing.Size(170, 0);
            this.pnlAlertsArea.TabIndex = 0;
            this.pnlAlertsArea.Visible = false;
            // 
            // treeViewAlerts
            // 
            this.treeViewAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewAlerts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(91)))), ((int)(((byte)(177)))));
            this.treeViewAlerts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewAlerts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.treeViewAlerts.Font = new System.Drawing.Font("Tahoma", 8F);
            this.treeViewAlerts.ForeColor = System.Drawing.Color.White;
            this.treeViewAlerts.ImageKey = "alarm_small.ico";
            this.treeViewAlerts.ImageList = this.imageList1;
            this.treeViewAlerts.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.treeViewAlerts.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.treeViewAlerts.Location = new System.Drawing.Point(8, 28);
            this.treeViewAlerts.Name = "treeViewAlerts";
            treeNode1.ForeColor = System.Drawing.Color.White;
            treeNode1.ImageKey = "payment.ico";
            treeNode1.Name = "Payments";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.Text = "المدفوعات";
            treeNode2.ForeColor = System.Drawing.Color.White;
            treeNode2.ImageKey = "priceChange.ico";
            treeNode2.Name = "ChangePrice";
            treeNode2.SelectedImageIndex = 2;
            treeNode2.Text = "تغيير اسعار";
            treeNode3.ForeColor = System.Drawing.Color.White;
            treeNode3.ImageKey = "outgoing.ico";
            treeNode3.Name = "outgoing";
            treeNode3.SelectedImageIndex = 3;
            treeNode3.Text = "سلع مسحوبة";
            treeNode4.ForeColor = System.Drawing.Color.White;
            treeNode4.ImageKey = "incoming.ico";
            treeNode4.Name = "incoming";
            treeNode4.SelectedImageIndex = 4;
            treeNode4.Text = "سلع واردة";
            treeNode5.ForeColor = System.Drawing.Color.White;
            treeNode5.ImageKey = "outOfStock.ico";
            treeNode5.Name = "OutOfStore";
            treeNode5.SelectedImageKey = "outOfStock.ico";
            treeNode5.Text = "سلع نفدت";
            this.treeViewAlerts.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            this.treeViewAlerts.RightToLeftLayout = true;
            this.treeViewAlerts.SelectedImageIndex = 0;
            this.treeViewAlerts.ShowNodeToolTips = true;
            this.treeViewAlerts.Size = new System.Drawing.Size(154, 0);
            this.treeViewAlerts.TabIndex = 10;
            this.treeViewAlerts.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewAlerts_NodeMouseClick);
            // 
            // pnlTitleAlerts
            // 
            this.pnlTitleAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTitleAlerts.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTitleAlerts.BackgroundImage")));
            this.pnlTitleAlerts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTitleAlerts.Controls.Add(this.lblAlerts);
            this.pnlTitleAlerts.Location = new System.Drawing.Point(0, 0);
            this.pnlTitleAlerts.Name = "pnlTitleAlerts";
            this.pnlTitleAlerts.Size = new System.Drawing.Size(170, 28);
            this.pnlTitleAlerts.TabIndex = 0;
            // 
            // lblAlerts
            // 
            this.lblAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAlerts.BackColor = System.Drawing.Color.Transparent;
            this.lblAlerts.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlerts.ForeColor = System.Drawing.Color.White;
            this.lblAlerts.Location = new System.Drawing.Point(0, 2);
            this.lblAlerts.Name = "lblAlerts";
            this.lblAlerts.Size = new System.Drawing.Size(139, 23);
            this.lblAlerts.TabIndex = 0;
            this.lblAlerts.Text = "التنبيهات";
            this.lblAlerts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timAlerts
            // 
            this.timAlerts.Interval = 60000;
            this.timAlerts.Tick += new System.EventHandler(this.timAlerts_Tick);
            // 
            // prgUpdating
            // 
            this.prgUpdating.Location = new System.Drawing.Point(6, 5);
            this.prgUpdating.Name = "prgUpdating";
            this.prgUpdating.RightToLeftLayout = true;
            this.prgUpdating.Size = new System.Drawing.Size(113, 13);
            this.prgUpdating.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prgUpdating.TabIndex = 10;
            // 
            // lblUpdating
            // 
            this.lblUpdating.AutoSize = true;
            this.lblUpdating.BackColor = System.Drawing.Color.Transparent;
            this.lblUpdating.Location = new System.Drawing.Point(125, 5);
            this.lblUpdating.Name = "lblUpdating";
            this.lblUpdating.Size = new System.Drawing.Size(98, 13);
            this.lblUpdating.TabIndex = 11;
            this.lblUpdating.Text = "جاري تحديث البيانات";
            // 
            // pnlUpdating
            // 
            this.pnlUpdating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUpdating.Controls.Add(this.lblUpdating);
            this.pnlUpdating.Controls.Add(this.prgUpdating);
            this.pnlUpdating.Location = new System.Drawing.Point(519, 538);
            this.pnlUpdating.Name = "pnlUpdating";
            this.pnlUpdating.Size = new System.Drawing.Size(248, 21);
            this.pnlUpdating.TabIndex = 12;
            this.pnlUpdating.Visible = false;
            // 
            // lblBranch
            // 
            this.lblBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBranch.AutoSize = true;
            this.lblBranch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBranch.Location = new System.Drawing.Point(28, 542);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(97, 13);
            this.lblBranch.TabIndex = 14;
            this.lblBranch.Text = "                              ";
            // 
            // lblUserName
            // 
            this.lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUserName.AutoSize = true;
            this.lblUserName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.Location = new System.Drawing.Point(131, 542);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(79, 13);
            this.lblUserName.TabIndex = 14;
            this.lblUserName.Text = "                        ";
            // 
            // timReplication
            // 
            this.timReplication.Interval = 60000;
            this.timReplication.Tick += new System.EventHandler(this.timReplication_Tick);
            // 
            // proc_Synchronizer
            // 
            this.proc_Synchronizer.EnableRaisingEvents = true;
            this.proc_Synchronizer.StartInfo.Domain = "";
            this.proc_Synchronizer.StartInfo.FileName = "OctopusSynchronizer.exe";
            this.proc_Synchronizer.StartInfo.LoadUserProfile = false;
            this.proc_Synchronizer.StartInfo.Password = null;
            this.proc_Synchronizer.StartInfo.StandardErrorEncoding = null;
            this.proc_Synchronizer.StartInfo.StandardOutputEncoding = null;
            this.proc_Synchronizer.StartInfo.UserName = "";
            this.proc_Synchronizer.SynchronizingObject = this;
            this.proc_Synchronizer.Exited += new System.EventHandler(this.proc_Synchronizer_Exited);
            // 
            // imgLstInterface
            // 
            this.imgLstInterface.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLstInterface.ImageStream")));
            this.imgLstInterface.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLstInterface.Images.SetKeyName(0, "");
            this.imgLstInterface.Images.SetKeyName(1, "Collapse.ico");
            this.imgLstInterface.Images.SetKeyName(2, "Expand.ico");
            // 
            // lblDate
            // 
            this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.ForeColor = System.Drawing.Color.Blue;
            this.lblDate.Location = new System.Drawing.Point(444, 542);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(97, 13);
            this.lblDate.TabIndex = 15;
            this.lblDate.Text = "                              ";
            // 
            // timDate
            // 
            this.timDate.Enabled = true;
            this.timDate.Interval = 1000;
            this.timDate.Tick += new System.EventHandler(this.timDate_Tick);
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.Location = new System.Drawing.Point(341, 542);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(97, 13);
            this.lblTime.TabIndex = 16;
            this.lblTime.Text = "                              ";
            // 
            // lblHijri
            // 
            this.lblHijri.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblHijri.AutoSize = true;
            this.lblHijri.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHijri.ForeColor = System.Drawing.Color.Blue;
            this.lblHijri.Location = new System.Drawing.Point(238, 542);
            this.lblHijri.Name = "lblHijri";
            this.lblHijri.Size = new System.Drawing.Size(97, 13);
            this.lblHijri.TabIndex = 17;
            this.lblHijri.Text = "                              ";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::Octopus.Properties.Resources.Evratix;
            this.pictureBox1.Location = new System.Drawing.Point(703, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(86, 101);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // picA
            // 
            this.picA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picA.BackgroundImage")));
            this.picA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picA.Location = new System.Drawing.Point(5, 5);
            this.picA.Name = "picA";
            this.picA.Size = new System.Drawing.Size(170, 96);
            this.picA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA.TabIndex = 4;
            this.picA.TabStop = false;
            // 
            // pnlHeadRight
            // 
            this.pnlHeadRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHeadRight.BackgroundImage")));
            this.pnlHeadRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlHeadRight.Location = new System.Drawing.Point(179, 5);
            this.pnlHeadRight.Name = "pnlHeadRight";
            this.pnlHeadRight.Size = new System.Drawing.Size(156, 59);
            this.pnlHeadRight.TabIndex = 8;
            // 
            // pnlHeadMid
            // 
            this.pnlHeadMid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeadMid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHeadMid.BackgroundImage")));
            this.pnlHeadMid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlHeadMid.Location = new System.Drawing.Point(334, 5);
            this.pnlHeadMid.Name = "pnlHeadMid";
            this.pnlHeadMid.Size = new System.Drawing.Size(36, 59);
            this.pnlHeadMid.TabIndex = 8;
            // 
            // pnlHeadLeft
            // 
            this.pnlHeadLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeadLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHeadLeft.BackgroundImage")));
            this.pnlHeadLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlHeadLeft.Location = new System.Drawing.Point(369, 5);
            this.pnlHeadLeft.Name = "pnlHeadLeft";
            this.pnlHeadLeft.Size = new System.Drawing.Size(333, 59);
            this.pnlHeadLeft.TabIndex = 8;
            // 
            // picD
            // 
            this.picD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picD.BackgroundImage")));
            this.picD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picD.Location = new System.Drawing.Point(5, 530);
            this.picD.Name = "picD";
            this.picD.Size = new System.Drawing.Size(17, 33);
            this.picD.TabIndex = 7;
            this.picD.TabStop = false;
            // 
            // picC
            // 
            this.picC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.picC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picC.BackgroundImage")));
            this.picC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picC.Location = new System.Drawing.Point(20, 530);
            this.picC.Name = "picC";
            this.picC.Size = new System.Drawing.Size(751, 33);
            this.picC.TabIndex = 6;
            this.picC.TabStop = false;
            // 
            // picB
            // 
            this.picB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picB.BackgroundImage")));
            this.picB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picB.Location = new System.Drawing.Point(771, 530);
            this.picB.Name = "picB";
            this.picB.Size = new System.Drawing.Size(18, 33);
            this.picB.TabIndex = 5;
            this.picB.TabStop = false;
            // 
            // isLogged
            // 
            this.isLogged.Interval = 60000;
            this.isLogged.Tick += new System.EventHandler(this.isLogged_Tick);
            // 
            // Check_pricediscount
            // 
            this.Check_pricediscount.Interval = 600000;
            this.Check_pricediscount.Tick += new System.EventHandler(this.Check_pricediscount_Tick);
            // 
            // FormParent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.lblHijri);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblBranch);
            this.Controls.Add(this.pnlUpdating);
            this.Controls.Add(this.picA);
            this.Controls.Add(this.pnlSide);
            this.Controls.Add(this.pnlHeadRight);
            this.Controls.Add(this.pnlHeadMid);
            this.Controls.Add(this.pnlHeadLeft);
            this.Controls.Add(this.pnlModules);
            this.Controls.Add(this.pnlFormHost);
            this.Controls.Add(this.picD);
            this.Controls.Add(this.picC);
            this.Controls.Add(this.picB);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "FormParent";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormParent";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormParent_FormClosing);
            this.Load += new System.EventHandler(this.FormParent_Load);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.FormParent_Layout);
            this.Resize += new System.EventHandler(this.FormParent_Resize);
            this.pnlModules.ResumeLayout(false);
            this.pnlModules.PerformLayout();
            this.pnlFormHost.ResumeLayout(false);
            this.pnlAllCommands.ResumeLayout(false);
            this.pnlAllCommands.PerformLayout();
            this.pnlSide.ResumeLayout(false);
            this.pnlCommandsArea.ResumeLayout(false);
            this.pnlTitleCommands.ResumeLayout(false);
            this.pnlAlertsArea.ResumeLayout(false);
            this.pnlTitleAlerts.ResumeLayout(false);
            this.pnlUpdating.ResumeLayout(false);
            this.pnlUpdating.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
