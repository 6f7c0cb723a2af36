/*
 * Static helpers for notification screens in a Windows Forms app: they fill combo boxes from
 * lookup tables, markets or product lines, save notifications, and search them. Each combo loader
 * clears the old binding and builds a list from database rows. It then puts a placeholder item
 * with id -1 at index 0 and binds the list using the row class's column names as display and value
 * members. The save method gathers the SQL commands of a notification and its related rows and
 * runs them through ClsFenmevik.DoTransactions. The search method appends filters to one SQL
 * string according to the state of the controls passed to it.
 */
using static ClsFenmevik;
using Octopus.Forms.Notifications;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Octopus.Classes
{
    class NotificationsLogic
    {



        //--------------------------FILL COMBBOBOX------------------------------

        //  this method is to fill combbobox

        public static void LoadLookupsForComboBOX(ref System.Windows.Forms.ComboBox comb,int TitleId, string str = "--إخــتــر--")
        {
            // Clearing DataSource first detaches the previous list, so the combo can be rebound
            // from scratch each time this is called.
            comb.DataSource = null;
            ArrayList arrData;

            // Only lookup values whose luv_title_id equals TitleId are fetched; the filter text is
            // passed to GetRecords as a where clause.
            ClsLookup_values.Functions.GetRecords(string.Format(" luv_title_id = {0} ", TitleId), out arrData);

            List<ClsLookup_values> results = arrData.Cast<ClsLookup_values>().ToList();

            // The placeholder always sits at index 0 with id -1, so callers can treat index 0 or
            // value -1 as "nothing chosen"; if no rows match, it is the only item.
            ClsLookup_values placeholder = new ClsLookup_values();
            placeholder.luv_id = -1;
            placeholder.luv_name = str;
            results.Insert(0, placeholder);
            comb.DataSource = results;
            comb.DisplayMember = ClsLookup_values.Column_Names.luv_name;
            comb.ValueMember = ClsLookup_values.Column_Names.luv_id;
        }

        /// <summary>
        /// This overload binds a list holding only the placeholder, giving the same members and id
        /// -1 as the lookup version but no choices.
        /// </summary>
        public static void LoadLookupsForComboBOX(ref ComboBox comb, string str = "--إخــتــر--")
        {
            comb.DataSource = null;
            List<ClsLookup_values> results = new List<ClsLookup_values>();

            ClsLookup_values placeholder = new ClsLookup_values();
            placeholder.luv_id = -1;
            placeholder.luv_name = str;
            results.Insert(0, placeholder);
            comb.DataSource = results;
            comb.DisplayMember = ClsLookup_values.Column_Names.luv_name;
            comb.ValueMember = ClsLookup_values.Column_Names.luv_id;
        }





        //This method is to load Frequency Range combbobox

        public static void LoadFrequencyRangeCombBox(ref System.Windows.Forms.ComboBox comb)
        {
            comb.DataSource = null;
            // Each range becomes one text label, so a row with start 3 and end 7 shows as the
            // Arabic words for "from", 3, "to", 7 and "day" joined with spaces, alongside its id.
            string Query = @"SELECT id,  concat (' من' , ' ',not_frequency_range_start ,' ', 'إلي' , ' ', not_frequency_range_end , '  يوم') as 'Range'
                                            FROM [Fenmevik].[dbo].[Notification_frequency_range]";
            DataTable dt = null;
            // The placeholder is created before the loop but inserted only after all rows are
            // added, so it ends up first.
            NotFreqRangeModelView Nf = new NotFreqRangeModelView();
            ArrayList arlst = new ArrayList();

            ClsFenmevik.sqlEngine.ReadData(Query, out dt);
            foreach (DataRow Mydtr in dt.Rows)
            {
                NotFreqRangeModelView Not_freqRange = new NotFreqRangeModelView();
                // int.Parse on the text of the id column throws if the value is not a whole number
                // in int range; nothing here catches it.
                Not_freqRange.Not_freq_range_id = int.Parse(Mydtr["id"].ToString());
                Not_freqRange.Not_freq_range = Mydtr["Range"].ToString();
                arlst.Add(Not_freqRange);
            }

            Nf.Not_freq_range_id = -1;
            Nf.Not_freq_range = "--الرجـاء اخـتيـار فتـرة عـشـوائـيـة--";
            arlst.Insert(0, Nf);

            comb.ValueMember = NotFreqRangeModelView.Column_Names.Not_freq_range_id.ToString();
            comb.DisplayMember = NotFreqRangeModelView.Column_Names.Not_freq_range.ToString();
            comb.DataSource = arlst;
        }



        // This method is to load market combbobox

        public static void LoadMarketComboBox(ref System.Windows.Forms.ComboBox comb,string str,int flag = 1)
        {
            comb.DataSource = null;

            ArrayList arlst = new ArrayList();

            if (flag == 1)
            {


                DataTable dt = null;

                string Query = @"SELECT market_id , market_name FROM [Market]  order by market_name ";
                // Markets arrive already sorted by name, so the list keeps that order after the
                // placeholder.
                sqlEngine.ReadData(Query, out dt);
                foreach (DataRow Mydtr in dt.Rows)
                {
                    ClsMarket Mark = new ClsMarket();

                    Mark.market_id = int.Parse(Mydtr["market_id"].ToString());
                    Mark.market_name = Mydtr["market_name"].ToString();
                    arlst.Add(Mark);
                }

                ClsMarket marketFirst = new ClsMarket();
                marketFirst.market_id = -1;
                marketFirst.market_name = str;
                arlst.Insert(0, marketFirst);


                comb.ValueMember = ClsMarket.Column_Names.market_id;
                comb.DisplayMember = ClsMarket.Column_Names.market_name;
                comb.DataSource = arlst;
                // Setting SelectedValue to -1 selects the placeholder right after binding.
                comb.SelectedValue = -1;
            }
            else if (flag == 2)
            {
                DataTable dt = null;

                ClsProductLines pl = new ClsProductLines();
                // pl3 is a child of pl2 and pl2 a child of pl1, so only lines that have both a
                // parent and at least one child appear. DISTINCT keeps a line once even when it
                // has several children. A line named X under parent Y is shown as "X ( Y ) ".
                string Query = @"select distinct  pl2.pl_id , concat(pl2.pl_name , ' ( ' , pl1.pl_name , ' ) ') as name from productLines pl3
                                            iNNER join productLines pl2 on pl2.pl_id = pl3.pl_parent 
                                            inner join productLines pl1 on pl1.pl_id = pl2.pl_parent

                                                                   order by name
                                             ";
                sqlEngine.ReadData(Query, out dt);
                foreach (DataRow Mydtr in dt.Rows)
                {
                    ClsProductLines pln = new ClsProductLines();

                    // Product line ids are parsed as long, unlike the int ids of markets and
                    // frequency ranges.
                    pln.pl_id = long.Parse(Mydtr["pl_id"].ToString());
                    pln.pl_name = Mydtr["name"].ToString();
                    arlst.Add(pln);
                }

                // The ClsProductLines instance created before the query is reused as the
                // placeholder.
                pl.pl_id = -1;
                pl.pl_name =str;
                arlst.Insert(0, pl);


                comb.ValueMember = ClsProductLines.Column_Names.pl_id.ToString();
                comb.DisplayMember = ClsProductLines.Column_Names.pl_name;
                comb.DataSource = arlst;

            }
            else
            {
                // With no rows loaded, the combo still gets the market display and value members,
                // so code reading SelectedValue sees -1.
                ClsMarket market = new ClsMarket();
                market.market_id = -1;
                market.market_name = str;

                comb.ValueMember = ClsMarket.Column_Names.market_id;
                comb.DisplayMember = ClsMarket.Column_Names.market_name;
                arlst.Add(market);
                comb.DataSource = arlst;

            }

        }


        // This method is to add or update notificaion

        public static bool Add_Upodate_NotificationInDB(ClsNotifications notifications, List<ClsNotification_in_screens> notifInScreens, bool flag, List<ClsNotifications_locations> notifLocations = null)
        {

            // A failed transaction is turned into an exception, so every failure ends in the same
            // error message box and a false result. A null notifInScreens also lands here, because
            // the foreach over it throws.
            try
            {
              ArrayList lstOfCommands = new ArrayList();
              ArrayList lstOfParameters = new ArrayList();
                // flag false means a new notification and true means an update; in both cases the
                // notification's commands come before those of its screen placements and locations.
                if (flag == false)
                {

                    notifications.AddSqlCommands(ref lstOfCommands, ref lstOfParameters);

                    foreach (ClsNotification_in_screens item in notifInScreens)
                    {
                        item.AddSqlCommands(ref lstOfCommands, ref lstOfParameters);
                    }
                    // Locations are optional; when the list is null, only the notification and its
                    // screen rows are written.
                    if (notifLocations != null)
                        foreach (ClsNotifications_locations item in notifLocations)
                        {
                            item.AddSqlCommands(ref lstOfCommands, ref lstOfParameters);
                        }
                    // All commands run in one transaction, so the notification, its placements and
                    // its locations are saved together or not at all.
                    if (ClsFenmevik.DoTransactions(lstOfCommands, lstOfParameters) == false)
                        throw new Exception("The notification was not saved");
                    // The success message is shown only after DoTransactions reports success, and
                    // true is returned only after it is shown.
                    MessageBox.Show("تم حفظ الإشعار بنجاح", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    // The update path mirrors the insert path but asks each object for update
                    // commands instead of insert commands.
                    notifications.UpdateSqlCommands(ref lstOfCommands, ref lstOfParameters);

                    foreach (ClsNotification_in_screens item in notifInScreens)
                    {
                        item.UpdateSqlCommands(ref lstOfCommands, ref lstOfParameters);
                    }
                    if (notifLocations != null)
                        foreach (ClsNotifications_locations item in notifLocations)
                        {
                            item.UpdateSqlCommands(ref lstOfCommands, ref lstOfParameters);
                        }
                    if (ClsFenmevik.DoTransactions(lstOfCommands, lstOfParameters) == false)
                        throw new Exception("The notification was not updated");
                    MessageBox.Show("تم تعديل الإشعار بنجاح", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                return true;
            }



            catch (Exception)
            {
                MessageBox.Show("حدث خطأ الرجاء المحاولة من جديد", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }

        public static void NotificaionSearch(ref DataTable dt, 
            ref System.Windows.Forms.ComboBox comb, 
            ref System.Windows.Forms.DateTimePicker not_start_duration, 
            ref System.Windows.Forms.DateTimePicker not_end_duration,
            ref System.Windows.Forms.CheckBox DateStatus)
        {
            try
            {

                // The inner joins drop any notification lacking a type, frequency or user-group
                // lookup or any screen row. A notification placed on several screens yields one
                // row per placement. The "where 1=1" lets every later filter start with "and".
                string NotificationQuery = @"SELECT notif.not_id as 'notif_id', luv1.luv_name as 'notif_type', notif.not_msg_ar as 'not_msg_ar' , notif.not_msg_en as 'not_msg_en',
                                notif.not_duration_start_date as 'not_duration_start_date' ,notif.not_duration_end_date as 'not_duration_end_date',luv3.luv_name as 'notif_target_user',
                                luv2.luv_name as 'notif_frequency' 
                                FROM [dbo].[Notifications] notif
                                inner join [dbo].[lookup_values] luv1 on notif.not_type_id_luv_id = luv1.luv_id
                                inner join [dbo].[lookup_values] luv2 on notif.not_frequency_status_luv_id = luv2.luv_id
                                inner join [dbo].[lookup_values] luv3 on notif.not_users_group = luv3.luv_id
                                inner join [dbo].[notification_in_screens] nis on nis.nis_not_id=notif.not_id
                                where 1=1 ";
                // Index 0 is the placeholder, so a real type choice filters by that type. With no
                // type chosen, notifications placed on the PopUp screen are left out instead.
                if (comb.SelectedIndex.GetHashCode() != 0)
                    NotificationQuery += "  and notif.not_type_id_luv_id = " + comb.SelectedValue.GetHashCode();
                else
                   NotificationQuery +=  " and nis.nis_ns_id !=" + ClsGlobal.NotificarionPlace.PopUp.GetHashCode();
                // Both pickers are cut to midnight before formatting. A picker at 15:30 becomes
                // that day at 00:00:00.000, written with the invariant culture so the text does
                // not depend on the user's locale.
                if (DateStatus.Checked)
                    NotificationQuery += "  and notif.not_duration_start_date >= '" + not_start_duration.Value.Date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'  and notif.not_duration_end_date <= '" + not_end_duration.Value.Date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'";
                // Rows whose not_status is 0 are always excluded, whichever filters were applied
                // above.
                NotificationQuery += " and notif.not_status !=0 \n";
                NotificationQuery += " order by notif_type" ;
                ClsFenmevik.sqlEngine.ReadData(NotificationQuery, out dt);
            }
            catch (Exception ex)
            {
                // Errors are only logged. The caller's DataTable keeps whatever value it had, or
                // whatever ReadData set before failing.
                ClsFenmevik.LogError(ex, "this Exception occured in method NotificaionSearch() in notificaion logic ");
            }
        }

    }
}
