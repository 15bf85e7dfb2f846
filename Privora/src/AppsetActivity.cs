/*
 * Edits the app-wide option flags kept in the appset table of the local SQLite database. OnCreate
 * reads the flag columns once into int fields, turning an empty or NULL value into 0, and closes
 * the connection. It then checks each layout switch whose field equals 1 and wires the save
 * button. The save handler reads each switch it looked up back into the s fields as 1 or 0 and
 * writes them in a single UPDATE over the whole table. The screen finishes only when that update
 * reports at least one changed row; otherwise it stays open and shows a toast so the user can
 * retry.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Mono.Data.Sqlite;

namespace Privora
{
    /// <summary>
    /// Unlike the about and authorisation screens, this activity has no NoHistory flag, so it stays
    /// on the back stack until Finish in the save handler removes it after a successful save.
    /// </summary>
    [Activity(Label = "Application Settings", Theme = "@style/AppTheme")]
    public class AppsetActivity : AppCompatActivity
    {
        /// <summary>
        /// Taken from Connection.GetDbPath when the activity object is built, and reused for the
        /// read in OnCreate and the write in Button1_Click.
        /// </summary>
        string dbPath = Connection.GetDbPath();
        /// <summary>
        /// Point-of-sale flags as read from appset: 1 means on, and any other value, including the
        /// 0 used for empty or NULL columns, leaves the matching switch off.
        /// </summary>
        int pos_enb_cust;
        int pos_enb_price;
        int pos_skip_qty;
        int pos_skip_disc;
        int pos_skip_tax;
        int pos_amount_qty;
        int pos_inc_tax;
        int pos_multi_cur;
        int pos_allow_topup;
        int pos_show_inactive_cust;

        /// <summary>
        /// Receipt printing flags, loaded and shown the same way as the point-of-sale flags above.
        /// </summary>
        int pos_print_cust_name;
        int pos_print_cust_det;
        int pos_print_code;
        int pos_print_qty;
        int pos_print_disc;
        int pos_print_tax;
        int pos_print_long_desc;
        int pos_print_logo;
        int pos_print_logo_centre;
        int pos_print_barcode;

        /// <summary>
        /// Purchase flags, paired with switch21 and switch22.
        /// </summary>
        int pur_inc_tax;
        int pur_multi_cur;

        /// <summary>
        /// Stock flags; stk_blk_sale, stk_show_ledgerstyle, stk_order_by_desc and
        /// stk_order_by_group are read from appset and drive switch31, switch33, switch34 and
        /// switch35.
        /// </summary>
        int stk_des_lookup;
        int stk_blk_sale;
        int stk_dis_ic;
        int stk_show_ledgerstyle;
        int stk_order_by_desc;
        int stk_order_by_group;
        int stk_show_code;
        int stk_show_location;
        int stk_show_supplier;

        /// <summary>
        /// Values gathered from the switches in Button1_Click: sN holds 1 when switchN is checked
        /// and 0 otherwise, and the UPDATE text is built from these fields.
        /// </summary>
        int s1 = 0;
        int s2 = 0;
        int s3 = 0;
        int s4 = 0;
        int s5 = 0;
        int s6 = 0;
        int s7 = 0;
        int s8 = 0;
        int s9 = 0;
        int s10 = 0;
        int s11 = 0;
        int s12 = 0;
        int s13 = 0;
        int s14 = 0;
        int s15 = 0;
        int s16 = 0;
        int s17 = 0;
        int s18 = 0;
        int s19 = 0;
        int s20 = 0;
        int s21 = 0;
        int s22 = 0;

        /// <summary>
        /// Stock counterparts of the fields above, one for each of switch31 to switch35.
        /// </summary>
        int s31 = 0;
        int s32 = 0;
        int s33 = 0;
        int s34 = 0;
        int s35 = 0;

        /// <summary>
        /// Switches are found in OnCreate and read again in Button1_Click. The save handler is
        /// attached only at the end of OnCreate, so these fields are assigned before any save can
        /// run.
        /// </summary>
        Switch switch1;
        Switch switch2;
        Switch switch3;
        Switch switch4;
        Switch switch5;
        Switch switch6;
        Switch switch7;
        Switch switch8;
        Switch switch9;
        Switch switch10;
        Switch switch11;
        Switch switch12;
        Switch switch13;
        Switch switch14;
        Switch switch15;
        Switch switch16;
        Switch switch17;
        Switch switch18;
        Switch switch19;
        Switch switch20;
        Switch switch21;
        Switch switch22;

        Switch switch23;

        Switch switch31;
        Switch switch32;
        Switch switch33;
        Switch switch34;
        Switch switch35;


        /// <summary>
        /// Save button; its Click handler is attached at the end of OnCreate, after all switches
        /// are assigned.
        /// </summary>
        Button button1;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout must be set before any FindViewById call below, or those lookups would
            // return null.
            SetContentView(Resource.Layout.appset);
            
            // A fresh connection is opened just for this read and closed once all flag columns are
            // copied into fields.
            SqliteConnection conn = new SqliteConnection("Data Source=" + dbPath);
            conn.Open();
            SqliteCommand cmds = conn.CreateCommand();
            // Columns are read from this reader by name, so renaming a column in appset turns its
            // lookup here into an error.
            cmds.CommandText = "SELECT * FROM [appset]";
            SqliteDataReader reader = cmds.ExecuteReader();
            
            // Each column goes through the same test. A NULL comes back as DBNull, whose ToString
            // is empty, so it falls to the else branch and becomes 0; a stored 1 or '1' converts
            // to 1.
            var val1 = reader["pos_enb_cust"];
            // Convert.ToInt32 accepts both the integer SQLite returns and numeric text. Text such
            // as 'yes' would throw FormatException and stop OnCreate, since nothing here catches
            // it.
            if (!string.IsNullOrEmpty(val1.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_enb_cust = Convert.ToInt32(val1);
            }
            else
            {
                // An explicit 0, so the switch shown for this flag starts unchecked.
                pos_enb_cust = 0;
            }

            // The same conversion for pos_enb_price, which later drives switch2.
            var val2 = reader["pos_enb_price"];
            if (!string.IsNullOrEmpty(val2.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_enb_price = Convert.ToInt32(val2);
            }
            else
            {
                pos_enb_price = 0;
            }

            // pos_skip_qty and the flags after it repeat the pattern unchanged; only the column
            // name and the target field differ.
            var val3 = reader["pos_skip_qty"];
            if (!string.IsNullOrEmpty(val3.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_skip_qty = Convert.ToInt32(val3);
            }
            else
            {
                pos_skip_qty = 0;
            }

            var val4 = reader["pos_skip_disc"];
            if (!string.IsNullOrEmpty(val4.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_skip_disc = Convert.ToInt32(val4);
            }
            else
            {
                pos_skip_disc = 0;
            }

            var val5 = reader["pos_skip_tax"];
            if (!string.IsNullOrEmpty(val5.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_skip_tax = Convert.ToInt32(val5);
            }
            else
            {
                pos_skip_tax = 0;
            }

            var val6 = reader["pos_amount_qty"];
            if (!string.IsNullOrEmpty(val6.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_amount_qty = Convert.ToInt32(val6);
            }
            else
            {
                pos_amount_qty = 0;
            }

            var val7 = reader["pos_inc_tax"];
            // pos_inc_tax drives switch7, and through s7 it is written back to the same column.
            if (!string.IsNullOrEmpty(val7.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_inc_tax = Convert.ToInt32(val7);
            }
            else
            {
                pos_inc_tax = 0;
            }

            var val8 = reader["pos_multi_cur"];
            // pos_multi_cur follows; a blank column here leaves the multi-currency switch off.
            if (!string.IsNullOrEmpty(val8.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_multi_cur = Convert.ToInt32(val8);
            }
            else
            {
                pos_multi_cur = 0;
            }



            var val9 = reader["pos_allow_topup"];
            if (!string.IsNullOrEmpty(val9.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_allow_topup = Convert.ToInt32(val9);
            }
            else
            {
                pos_allow_topup = 0;
            }


            // The print flags start here and map onto switch11 to switch17, switch19 and switch20.
            var val11 = reader["pos_print_cust_name"];
            if (!string.IsNullOrEmpty(val11.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_print_cust_name = Convert.ToInt32(val11);
            }
            else
            {
                pos_print_cust_name = 0;
            }

            var val12 = reader["pos_print_cust_det"];
            if (!string.IsNullOrEmpty(val12.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_print_cust_det = Convert.ToInt32(val12);
            }
            else
            {
                pos_print_cust_det = 0;
            }

            var val13 = reader["pos_print_code"];
            if (!string.IsNullOrEmpty(val13.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_print_code = Convert.ToInt32(val13);
            }
            else
            {
                pos_print_code = 0;
            }

            var val14 = reader["pos_print_qty"];
            if (!string.IsNullOrEmpty(val14.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_print_qty = Convert.ToInt32(val14);
            }
            else
            {
                pos_print_qty = 0;
            }

            // The discount and tax print flags feed switch15 and switch16.
            var val15 = reader["pos_print_disc"];
            if (!string.IsNullOrEmpty(val15.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_print_disc = Convert.ToInt32(val15);
            }
            else
            {
                pos_print_disc = 0;
            }

            var val16 = reader["pos_print_tax"];
            if (!string.IsNullOrEmpty(val16.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_print_tax = Convert.ToInt32(val16);
            }
            else
            {
                pos_print_tax = 0;
            }

            // The logo flag feeds switch17.
            var val17 = reader["pos_print_logo"];
            if (!string.IsNullOrEmpty(val17.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_print_logo = Convert.ToInt32(val17);
            }
            else
            {
                pos_print_logo = 0;
            }

            var val19 = reader["pos_print_long_desc"];
            if (!string.IsNullOrEmpty(val19.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_print_long_desc = Convert.ToInt32(val19);
            }
            else
            {
                pos_print_long_desc = 0;
            }

            var val20 = reader["pos_print_barcode"];
            if (!string.IsNullOrEmpty(val20.ToString()))
            {
                //If not, we'll convert the string to Int
                pos_print_barcode = Convert.ToInt32(val20);
            }
            else
            {
                pos_print_barcode = 0;
            }

            // Purchase flags, shown on switch21 and switch22.
            var val21 = reader["pur_inc_tax"];
            if (!string.IsNullOrEmpty(val21.ToString()))
            {
                //If not, we'll convert the string to Int
                pur_inc_tax = Convert.ToInt32(val21);
            }
            else
            {
                pur_inc_tax = 0;
            }

            // pur_multi_cur is the last purchase flag and drives switch22.
            var val22 = reader["pur_multi_cur"];
            if (!string.IsNullOrEmpty(val22.ToString()))
            {
                //If not, we'll convert the string to Int
                pur_multi_cur = Convert.ToInt32(val22);
            }
            else
            {
                pur_multi_cur = 0;
            }

            // stk_blk_sale feeds switch31; the next three stock flags feed switch33, switch34 and
            // switch35.
            var val30 = reader["stk_blk_sale"];
            if (!string.IsNullOrEmpty(val30.ToString()))
            {
                //If not, we'll convert the string to Int
                stk_blk_sale = Convert.ToInt32(val30);
            }
            else
            {
                stk_blk_sale = 0;
            }

            // The ledger-style display flag, shown on switch33.
            var val31 = reader["stk_show_ledgerstyle"];
            if (!string.IsNullOrEmpty(val31.ToString()))
            {
                //If not, we'll convert the string to Int
                stk_show_ledgerstyle = Convert.ToInt32(val31);
            }
            else
            {
                stk_show_ledgerstyle = 0;
            }

            // The two ordering flags, by description and by group, feed switch34 and switch35;
            // OnCreate does not stop both from being on at once.
            var val32 = reader["stk_order_by_desc"];
            if (!string.IsNullOrEmpty(val32.ToString()))
            {
                //If not, we'll convert the string to Int
                stk_order_by_desc = Convert.ToInt32(val32);
            }
            else
            {
                stk_order_by_desc = 0;
            }

            var val33 = reader["stk_order_by_group"];
            if (!string.IsNullOrEmpty(val33.ToString()))
            {
                //If not, we'll convert the string to Int
                stk_order_by_group = Convert.ToInt32(val33);
            }
            else
            {
                stk_order_by_group = 0;
            }

            // Everything needed later now sits in the fields, so the connection is closed before
            // the views are touched.
            conn.Close();

            // Each switch is checked only when its field is exactly 1. A stored 0 or empty value
            // shows it off, and so would any other number such as 2, which a later save then
            // rewrites as 0.
            switch1 = FindViewById<Switch>(Resource.Id.switch1);
            if (pos_enb_cust == 1)
            {
                switch1.Checked = true;
            }
            else
            {
                // The else branch also covers values such as -1 or 2, not only 0.
                switch1.Checked = false;
            }

            // The same exact-1 test applies to every switch below.
            switch2 = FindViewById<Switch>(Resource.Id.switch2);
            if (pos_enb_price == 1)
            {
                switch2.Checked = true;
            }
            else
            {
                switch2.Checked = false;
            }

            switch3 = FindViewById<Switch>(Resource.Id.switch3);
            if (pos_skip_qty == 1)
            {
                switch3.Checked = true;
            }
            else
            {
                switch3.Checked = false;
            }

            switch4 = FindViewById<Switch>(Resource.Id.switch4);
            if (pos_skip_disc == 1)
            {
                switch4.Checked = true;
            }
            else
            {
                switch4.Checked = false;
            }

            switch5 = FindViewById<Switch>(Resource.Id.switch5);
            if (pos_skip_tax == 1)
            {
                switch5.Checked = true;
            }
            else
            {
                switch5.Checked = false;
            }

            switch6 = FindViewById<Switch>(Resource.Id.switch6);
            if (pos_amount_qty == 1)
            {
                switch6.Checked = true;
            }
            else
            {
                switch6.Checked = false;
            }

            switch7 = FindViewById<Switch>(Resource.Id.switch7);
            if (pos_inc_tax == 1)
            {
                switch7.Checked = true;
            }
            else
            {
                switch7.Checked = false;
            }

            switch8 = FindViewById<Switch>(Resource.Id.switch8);
            if (pos_multi_cur == 1)
            {
                switch8.Checked = true;
            }
            else
            {
                switch8.Checked = false;
            }

            switch9 = FindViewById<Switch>(Resource.Id.switch9);
            if (pos_allow_topup == 1)
            {
                switch9.Checked = true;
            }
            else
            {
                switch9.Checked = false;
            }

            switch10 = FindViewById<Switch>(Resource.Id.switch10);
            if (pos_show_inactive_cust == 1)
            {
                switch10.Checked = true;
            }
            else
            {
                switch10.Checked = false;
            }

            // switch11 to switch16 show the customer name, customer details, code, quantity,
            // discount and tax print flags; switch17 shows the logo, switch19 long descriptions
            // and switch20 barcodes.
            switch11 = FindViewById<Switch>(Resource.Id.switch11);
            if (pos_print_cust_name == 1)
            {
                switch11.Checked = true;
            }
            else
            {
                switch11.Checked = false;
            }

            switch12 = FindViewById<Switch>(Resource.Id.switch12);
            if (pos_print_cust_det == 1)
            {
                switch12.Checked = true;
            }
            else
            {
                switch12.Checked = false;
            }

            switch13 = FindViewById<Switch>(Resource.Id.switch13);
            if (pos_print_code == 1)
            {
                switch13.Checked = true;
            }
            else
            {
                switch13.Checked = false;
            }

            switch14 = FindViewById<Switch>(Resource.Id.switch14);
            if (pos_print_qty == 1)
            {
                switch14.Checked = true;
            }
            else
            {
                switch14.Checked = false;
            }

            switch15 = FindViewById<Switch>(Resource.Id.switch15);
            if (pos_print_disc == 1)
            {
                switch15.Checked = true;
            }
            else
            {
                switch15.Checked = false;
            }

            switch16 = FindViewById<Switch>(Resource.Id.switch16);
            if (pos_print_tax == 1)
            {
                switch16.Checked = true;
            }
            else
            {
                switch16.Checked = false;
            }

            switch17 = FindViewById<Switch>(Resource.Id.switch17);
            if (pos_print_logo == 1)
            {
                switch17.Checked = true;
            }
            else
            {
                switch17.Checked = false;
            }

            switch18 = FindViewById<Switch>(Resource.Id.switch18);
            if (pos_print_logo_centre == 1)
            {
                switch18.Checked = true;
            }
            else
            {
                switch18.Checked = false;
            }

            switch19 = FindViewById<Switch>(Resource.Id.switch19);
            if (pos_print_long_desc == 1)
            {
                switch19.Checked = true;
            }
            else
            {
                switch19.Checked = false;
            }

            switch20 = FindViewById<Switch>(Resource.Id.switch20);
            if (pos_print_barcode == 1)
            {
                switch20.Checked = true;
            }
            else
            {
                switch20.Checked = false;
            }


            // Purchase switches for pur_inc_tax and pur_multi_cur.
            switch21 = FindViewById<Switch>(Resource.Id.switch21);
            if (pur_inc_tax == 1)
            {
                switch21.Checked = true;
            }
            else
            {
                switch21.Checked = false;
            }

            switch22 = FindViewById<Switch>(Resource.Id.switch22);
            if (pur_multi_cur == 1)
            {
                switch22.Checked = true;
            }
            else
            {
                switch22.Checked = false;
            }

            // Stock switches; switch31 mirrors stk_blk_sale.
            switch31 = FindViewById<Switch>(Resource.Id.switch31);
            if (stk_blk_sale == 1)
            {
                switch31.Checked = true;
            }
            else
            {
                switch31.Checked = false;
            }

            switch32 = FindViewById<Switch>(Resource.Id.switch32);
            if (stk_dis_ic == 1)
            {
                switch32.Checked = true;
            }
            else
            {
                switch32.Checked = false;
            }

            // switch33 to switch35 follow the stock flags loaded just above.
            switch33 = FindViewById<Switch>(Resource.Id.switch33);
            if (stk_show_ledgerstyle == 1)
            {
                switch33.Checked = true;
            }
            else
            {
                switch33.Checked = false;
            }

            switch34 = FindViewById<Switch>(Resource.Id.switch34);
            if (stk_order_by_desc == 1)
            {
                switch34.Checked = true;
            }
            else
            {
                switch34.Checked = false;
            }

            switch35 = FindViewById<Switch>(Resource.Id.switch35);
            if (stk_order_by_group == 1)
            {
                switch35.Checked = true;
            }
            else
            {
                switch35.Checked = false;
            }


            // Attached last, so every switch field is set by the time a save can run.
            button1 = FindViewById<Button>(Resource.Id.button1);
            button1.Click += Button1_Click;
        }
        /// <summary>
        /// Turns the switch states into 0 or 1 values and saves them in one statement. The s fields
        /// are reassigned on every press, so a second save never carries values over from the
        /// first.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            // switchN is copied to sN by number, with checked as 1 and unchecked as 0.
            if (switch1.Checked == true)
            {
                s1 = 1;
            }
            else
            {
                // Unchecked always becomes 0, whatever the field held when the screen opened.
                s1 = 0;
            }
            if (switch2.Checked == true)
            {
                s2 = 1;
            }
            else
            {
                s2 = 0;
            }
            if (switch3.Checked == true)
            {
                s3 = 1;
            }
            else
            {
                s3 = 0;
            }
            if (switch4.Checked == true)
            {
                s4 = 1;
            }
            else
            {
                s4 = 0;
            }
            if (switch5.Checked == true)
            {
                s5 = 1;
            }
            else
            {
                s5 = 0;
            }
            if (switch6.Checked == true)
            {
                s6 = 1;
            }
            else
            {
                s6 = 0;
            }
            if (switch7.Checked == true)
            {
                s7 = 1;
            }
            else
            {
                s7 = 0;
            }
            if (switch8.Checked == true)
            {
                s8 = 1;
            }
            else
            {
                s8 = 0;
            }
            if (switch9.Checked == true)
            {
                s9 = 1;
            }
            else
            {
                s9 = 0;
            }
            if (switch10.Checked == true)
            {
                s10 = 1;
            }
            else
            {
                s10 = 0;
            }
            if (switch11.Checked == true)
            {
                s11 = 1;
            }
            else
            {
                s11 = 0;
            }
            if (switch12.Checked == true)
            {
                s12 = 1;
            }
            else
            {
                s12 = 0;
            }
            if (switch13.Checked == true)
            {
                s13 = 1;
            }
            else
            {
                s13 = 0;
            }
            if (switch14.Checked == true)
            {
                s14 = 1;
            }
            else
            {
                s14 = 0;
            }
            if (switch15.Checked == true)
            {
                s15 = 1;
            }
            else
            {
                s15 = 0;
            }
            if (switch16.Checked == true)
            {
                s16 = 1;
            }
            else
            {
                s16 = 0;
            }
            if (switch17.Checked == true)
            {
                s17 = 1;
            }
            else
            {
                s17 = 0;
            }
            if (switch18.Checked == true)
            {
                s18 = 1;
            }
            else
            {
                s18 = 0;
            }
            if (switch19.Checked == true)
            {
                s19 = 1;
            }
            else
            {
                s19 = 0;
            }
            if (switch20.Checked == true)
            {
                s20 = 1;
            }
            else
            {
                s20 = 0;
            }
            if (switch21.Checked == true)
            {
                s21 = 1;
            }
            else
            {
                s21 = 0;
            }
            if (switch22.Checked == true)
            {
                s22 = 1;
            }
            else
            {
                s22 = 0;
            }

            // The stock switches map the same way onto s31 to s35.
            if (switch31.Checked == true)
            {
                s31 = 1;
            }
            else
            {
                s31 = 0;
            }

            if (switch32.Checked == true)
            {
                s32 = 1;
            }
            else
            {
                s32 = 0;
            }

            if (switch33.Checked == true)
            {
                s33 = 1;
            }
            else
            {
                s33 = 0;
            }

            if (switch34.Checked == true)
            {
                s34 = 1;
            }
            else
            {
                s34 = 0;
            }


            // switch35 feeds s35, the last value placed in the UPDATE.
            if (switch35.Checked == true)
            {
                s35 = 1;
            }
            else
            {
                s35 = 0;
            }

            // A new connection for the write, opened only after every s field is set.
            SqliteConnection conn = new SqliteConnection("Data Source=" + dbPath);
            conn.Open();

            SqliteCommand cmds = conn.CreateCommand();
            // The statement has no WHERE clause, so it rewrites the flag columns on every appset
            // row. Each value is an s field, which only ever holds 0 or 1, placed inside quotes as
            // text.
            cmds.CommandText = "UPDATE [appset] SET pos_enb_cust = '" + s1.ToString() + "', pos_enb_price = '" + s2.ToString() + "', pos_skip_qty = '" + s3.ToString() + "', pos_skip_disc = '" + s4.ToString() + "', pos_skip_tax = '" + s5.ToString() + "',  pos_amount_qty = '" + s6.ToString() + "', pos_inc_tax = '" + s7.ToString() + "', pos_multi_cur = '" + s8.ToString() + "', pos_allow_topup = '" + s9.ToString() + "', pos_print_cust_name = '" + s11.ToString() + "', pos_print_cust_det = '" + s12.ToString() + "', pos_print_code = '" + s13.ToString() + "', pos_print_qty = '" + s14.ToString() + "', pos_print_disc = '" + s15.ToString() + "',pur_inc_tax = '" + s5.ToString() + "', pos_print_cust_name = '" + s11.ToString() + "', pos_print_cust_det = '" + s12.ToString() + "', pos_print_code = '" + s13.ToString() + "', pos_print_qty = '" + s14.ToString() + "', pos_print_disc = '" + s15.ToString() + "', pos_print_tax = '" + s16.ToString() + "', pos_print_logo = '" + s17.ToString() + "', pos_print_long_desc = '" + s19.ToString() + "', pos_print_barcode = '" + s20.ToString() + "', pur_inc_tax = '" + s21.ToString() + "', pur_multi_cur = '" + s22.ToString() + "', stk_blk_sale = '" + s31.ToString() + "', stk_show_ledgerstyle = '" + s33.ToString() + "', stk_order_by_desc = '" + s34.ToString() + "', stk_order_by_group = '" + s35.ToString() + "'";
            // ExecuteNonQuery returns how many rows the update touched: 1 when appset has one row,
            // 0 when the table is empty.
            int rows = cmds.ExecuteNonQuery();

            // Closed before the result is checked, so the connection is released on both the
            // success path and the error path.
            conn.Close();
            // Any positive count counts as success: Finish closes the screen and returns to the
            // one below it.
            if (rows > 0)
            {
                Finish();
            }
            else
            {
                // Zero rows means appset had nothing to update. The screen stays open with the
                // switches as the user set them, so those choices are not lost.
                Toast.MakeText(this, "Error while trying to SAVE Application Settings!", ToastLength.Short).Show();
            }
        }


    }
}
