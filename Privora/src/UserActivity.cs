/*
 * Shows a form for adding or editing one row of the SQLite staff table, with name, address,
 * mobile, password, a user level and twelve 0/1 permission flags. OnCreate loads the row when the
 * incoming staffid is above zero and fills the form; with no staffid the form starts empty at
 * level "User". The spinner handler, the four partner-checkbox handlers and the level rules keep
 * the checkboxes consistent. The save button validates the input, caps the Administrator count and
 * then updates or inserts the row. The delete menu action removes the row, and both delete and
 * save go back to UsersetActivity.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Mono.Data.Sqlite;

using Android.Views;
using Android.Content;

namespace Privora
{
    /// <summary>
    /// NoHistory keeps this activity off the back stack, so after it starts UsersetActivity,
    /// pressing back does not return to this form.
    /// </summary>
    [Activity(Label = "User", Theme = "@style/AppTheme",  NoHistory = true)]
    public class UserActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        /// <summary>
        /// Every database call in this class opens its own connection from this path and closes it
        /// when done.
        /// </summary>
        private string dbPath = Connection.GetDbPath();
        /// <summary>
        /// slevel is shared state: OnCreate sets it from the row or defaults it, the spinner
        /// handler overwrites it with the chosen item text, and Button1_Click writes it to the
        /// database and uses it in the administrator cap.
        /// </summary>
        private string names, address, mobile, password, epassword, dpassword, sStaffid, slevel;
        private int staffid, nCount;
        /// <summary>
        /// Each of these holds 0 or 1 and matches the staff column of the same name. p1 to p6
        /// follow checkBox1 to checkBox6, and r1 to r6 follow checkBox7 to checkBox12.
        /// </summary>
        private int p1, p2, p3, p4,p5,p6,r1,r2,r3,r4,r5,r6;
        private EditText editText1, editText2, editText3, editText4, editText5, editText6;
        private CheckBox checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6, checkBox7, checkBox8;
        private CheckBox checkBox9, checkBox10, checkBox11, checkBox12;
        private Spinner spinner1;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout must be set before any FindViewById call below, or those lookups find
            // nothing.
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.userdata);

            //... GET VALUES OF PASSED ARGUMENTS FROM PREVIOUS ACTIVITY ...
            staffid = Intent.GetIntExtra("staffid", 0);

            //  CHECK BOXES
            checkBox1 = FindViewById<CheckBox>(Resource.Id.cbPartner1);
            checkBox2 = FindViewById<CheckBox>(Resource.Id.cbPartner2);
            checkBox3 = FindViewById<CheckBox>(Resource.Id.cbPartner3);
            checkBox4 = FindViewById<CheckBox>(Resource.Id.cbPartner4);
            checkBox5 = FindViewById<CheckBox>(Resource.Id.cbPartner5);
            checkBox6 = FindViewById<CheckBox>(Resource.Id.cbPartner6);
            checkBox7 = FindViewById<CheckBox>(Resource.Id.cbReport1);
            checkBox8 = FindViewById<CheckBox>(Resource.Id.cbReport2);
            checkBox9 = FindViewById<CheckBox>(Resource.Id.cbReport3);
            checkBox10 = FindViewById<CheckBox>(Resource.Id.cbReport4);
            checkBox11 = FindViewById<CheckBox>(Resource.Id.cbReport5);
            checkBox12 = FindViewById<CheckBox>(Resource.Id.cbReport6);

            // The user never toggles report boxes 7 to 10 directly. Their state comes from partner
            // boxes 1 to 4 through the click handlers further down.
            checkBox7.Enabled = false; checkBox8.Enabled = false; checkBox9.Enabled = false; checkBox10.Enabled = false;

            //...(  SPINNER )...
            Spinner spinner = FindViewById<Spinner>(Resource.Id.spinner1);
            // The handler is attached before the adapter and the selection are set, so selecting a
            // level from code in OnCreate also ends up running Spinner_ItemSelected and its
            // checkbox rules.
            spinner.ItemSelected += Spinner_ItemSelected;
            var adapter = ArrayAdapter.CreateFromResource(
            this, Resource.Array.Userlevel, Android.Resource.Layout.SimpleSpinnerItem);

            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner.Adapter = adapter;

            // A missing "staffid" extra reads as 0, which puts the form in new-user mode. Any
            // positive id loads that row for editing.
            if (staffid > 0)
            {

                //... READ Existing data ...
                SqliteConnection dbConn1 = new SqliteConnection("Data Source=" + dbPath);
                dbConn1.Open();
                SqliteCommand selectCommand = dbConn1.CreateCommand();
                // The id is bound as a parameter, not pasted into the SQL text.
                selectCommand.CommandText = "SELECT * FROM [staff] WHERE staffid = $staffid";
                selectCommand.Parameters.AddWithValue("$staffid", staffid);
                SqliteDataReader reader = selectCommand.ExecuteReader();
                reader.Read();
                names = reader["names"].ToString().Trim();
                address = reader["address"].ToString().Trim();
                mobile = reader["mobile"].ToString().Trim();
                epassword = reader["passwords"].ToString().Trim();
                slevel = reader["slevel"].ToString().Trim();
                // A NULL column becomes an empty string through ToString and so maps to 0. A
                // stored value of "1" becomes 1. The same rule applies to all twelve flags.
                if (!String.IsNullOrEmpty(reader["p1"].ToString())) { p1 = Convert.ToInt32(reader["p1"]); } else { p1 = 0; }
                if (!String.IsNullOrEmpty(reader["p2"].ToString())) { p2 = Convert.ToInt32(reader["p2"]); } else { p2 = 0; }
                if (!String.IsNullOrEmpty(reader["p3"].ToString())) { p3 = Convert.ToInt32(reader["p3"]); } else { p3 = 0; }
                if (!String.IsNullOrEmpty(reader["p4"].ToString())) { p4 = Convert.ToInt32(reader["p4"]); } else { p4 = 0; }
                if (!String.IsNullOrEmpty(reader["p5"].ToString())) { p5 = Convert.ToInt32(reader["p5"]); } else { p5 = 0; }
                if (!String.IsNullOrEmpty(reader["p6"].ToString())) { p6 = Convert.ToInt32(reader["p6"]); } else { p6 = 0; }
                if (!String.IsNullOrEmpty(reader["r1"].ToString())) { r1 = Convert.ToInt32(reader["r1"]); } else { r1 = 0; }
                if (!String.IsNullOrEmpty(reader["r2"].ToString())) { r2 = Convert.ToInt32(reader["r2"]); } else { r2 = 0; }
                if (!String.IsNullOrEmpty(reader["r3"].ToString())) { r3 = Convert.ToInt32(reader["r3"]); } else { r3 = 0; }
                if (!String.IsNullOrEmpty(reader["r4"].ToString())) { r4 = Convert.ToInt32(reader["r4"]); } else { r4 = 0; }
                if (!String.IsNullOrEmpty(reader["r5"].ToString())) { r5 = Convert.ToInt32(reader["r5"]); } else { r5 = 0; }
                if (!String.IsNullOrEmpty(reader["r6"].ToString())) { r6 = Convert.ToInt32(reader["r6"]); } else { r6 = 0; }


                // The stored password is decoded for display. Button1_Click encodes it again with
                // Company.Encode before it is written back.
                dpassword = Login.Decode(epassword);
                dbConn1.Close();
                // ... DISPLAY INFO ...
                editText1 = FindViewById<EditText>(Resource.Id.txtnames);
                editText1.Text = names;
                editText2 = FindViewById<EditText>(Resource.Id.txtaddress);
                editText2.Text = address;
                editText3 = FindViewById<EditText>(Resource.Id.txtmobile);
                editText3.Text = mobile;
                editText4 = FindViewById<EditText>(Resource.Id.txtpassword);
                // The decoded password goes into both the password and confirm fields, so saving
                // without touching them passes the match check.
                editText4.Text = dpassword;
                editText5 = FindViewById<EditText>(Resource.Id.txtconfirm);
                editText5.Text = dpassword;
                // Position 1 stands for "Administrator" and position 0 for every other level, so
                // the order of the Userlevel array decides which level an edited row shows.
                if (slevel.Trim() != "Administrator") { spinner.SetSelection(0); } else { spinner.SetSelection(1); }
                // PARTNERS
                if (p1 == 1) { checkBox1.Checked = true; } else { checkBox1.Checked = false; }
                if (p2 == 1) { checkBox2.Checked = true; } else { checkBox2.Checked = false; }
                if (p3 == 1) { checkBox3.Checked = true; } else { checkBox3.Checked = false; }
                if (p4 == 1) { checkBox4.Checked = true; } else { checkBox4.Checked = false; }
                if (p5 == 1) { checkBox5.Checked = true; } else { checkBox5.Checked = false; }
                if (p6 == 1) { checkBox6.Checked = true; } else { checkBox6.Checked = false; }
                //  REPORTS
                if (r1 == 1) { checkBox7.Checked = true; } else { checkBox7.Checked = false; }
                if (r2 == 1) { checkBox8.Checked = true; } else { checkBox8.Checked = false; }
                if (r3 == 1) { checkBox9.Checked = true; } else { checkBox9.Checked = false; }
                if (r4 == 1) { checkBox10.Checked = true; } else { checkBox10.Checked = false; }
                if (r5 == 1) { checkBox11.Checked = true; } else { checkBox11.Checked = false; }
                if (r6 == 1) { checkBox12.Checked = true; } else { checkBox12.Checked = false; }
            }
            else
            {

                //...NEW VALUE PASS DEFAULTS ...
                slevel = "User";
            }

            // The same level rules run again in Spinner_ItemSelected. At both levels boxes 5, 6,
            // 11 and 12 are locked. Box 5 and box 6 are forced on, while box 11 and box 12 are on
            // only for Administrator.
            if (slevel.Trim() != "Administrator")
            {
                //...USER BUTTON OF  REPORTS DISABLED ...
                checkBox5.Enabled = false; checkBox6.Enabled = false; checkBox7.Enabled = false; checkBox8.Enabled = false;
                // For a plain user every report box is locked, and boxes 7 to 10 can then change
                // only through partner boxes 1 to 4.
                checkBox9.Enabled = false; checkBox10.Enabled = false; checkBox11.Enabled = false; checkBox12.Enabled = false;

                checkBox5.Checked = true; checkBox6.Checked = true; checkBox11.Checked = false; checkBox12.Checked = false;
            }
            else
            {
                //...ADMINISTRATOR BUTTON OF  REPORTS DISABLED ...
                checkBox5.Enabled = false; checkBox6.Enabled = false; checkBox11.Enabled = false; checkBox12.Enabled = false;

                checkBox5.Checked = true; checkBox6.Checked = true; checkBox11.Checked = true; checkBox12.Checked = true;
            }


            // Only partner boxes 1 to 4 get handlers. Boxes 5 and 6 are always disabled, so they
            // never need one.
            checkBox1.Click += CheckBox1_Click;
            checkBox2.Click += CheckBox2_Click;
            checkBox3.Click += CheckBox3_Click;
            checkBox4.Click += CheckBox4_Click;

            Button button1 = FindViewById<Button>(Resource.Id.buttonsave);
            button1.Click += Button1_Click;
        }

        /// <summary>
        /// Report box 7 copies partner box 1 on every user tap. Boxes 2, 3 and 4 drive boxes 8, 9
        /// and 10 the same way.
        /// </summary>
        private void CheckBox1_Click(object sender, EventArgs e)
        {
            if(checkBox1.Checked) { checkBox7.Checked = true; }else { checkBox7.Checked = false; }  
            

        }
        private void CheckBox2_Click(object sender, EventArgs e)
        {
            if (checkBox2.Checked) { checkBox8.Checked = true; } else { checkBox8.Checked = false; }


        }

        private void CheckBox3_Click(object sender, EventArgs e)
        {
            if (checkBox3.Checked) { checkBox9.Checked = true; } else { checkBox9.Checked = false; }


        }

        private void CheckBox4_Click(object sender, EventArgs e)
        {
            if (checkBox4.Checked) { checkBox10.Checked = true; } else { checkBox10.Checked = false; }


        }

        /// <summary>
        /// Runs when the user picks a level and also after a selection made from code, so the level
        /// rules here are the last to decide the enabled and checked states.
        /// </summary>
        void Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            //... OBTAIN VALUE BEING SELECTED FROM THE SPINNER ...
            Spinner spinner = (Spinner)sender;
            // The selected item is turned into its display text, and that text is what gets
            // compared with "Administrator" and saved as slevel.
            slevel = string.Format("{0}", spinner.GetItemAtPosition(e.Position));
            if (slevel != "Administrator")
            {
                //...USER BUTTON OF  REPORTS DISABLED ...
                checkBox5.Enabled = false; checkBox6.Enabled = false; checkBox7.Enabled = false; checkBox8.Enabled = false;
                checkBox9.Enabled = false; checkBox10.Enabled = false; checkBox11.Enabled = false; checkBox12.Enabled = false;

                checkBox5.Checked = true; checkBox6.Checked = true; checkBox11.Checked = false; checkBox12.Checked = false;
            }
            else
            {
                //...ADMINISTRATOR BUTTON OF  REPORTS DISABLED ...
                checkBox5.Enabled = false; checkBox6.Enabled = false; checkBox11.Enabled = false; checkBox12.Enabled = false;

                checkBox5.Checked = true; checkBox6.Checked = true; checkBox11.Checked = true; checkBox12.Checked = true;
            }
        }

        //... IMPLEMENT DELETE ICON ON TOOLBAR ...
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
           
                // The toolbar menu holds the delete action handled in OnOptionsItemSelected.
                MenuInflater.Inflate(Resource.Menu.actionmenu, menu);
                return base.OnCreateOptionsMenu(menu);
           

        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;
            switch (id)
            {
                // Any other menu item is passed straight to the base class without being handled
                // here.
                case Resource.Id.delete_action: ClickedDeleteIcon(); break;
                default: break;
            }

            return base.OnOptionsItemSelected(item);

        }

        /// <summary>
        /// Deletes the staff row whose id matches the staffid this form was opened with.
        /// </summary>
        private void ClickedDeleteIcon() {


            SqliteConnection dbConn = new SqliteConnection("Data Source=" + dbPath);
            dbConn.Open();
            using (SqliteCommand deleteCommand = dbConn.CreateCommand())
            {
                deleteCommand.CommandText = "DELETE FROM [staff] WHERE staffid = $staffid";
                deleteCommand.Parameters.AddWithValue("$staffid", staffid);
                int RecordsDeleted = deleteCommand.ExecuteNonQuery();
                // A new-user form has staffid 0, which matches no row. The delete then returns 0
                // and only shows the error toast.
                if (RecordsDeleted < 1)
                {
                    Toast.MakeText(this, "Error while trying to delete user record!", ToastLength.Short).Show();
                }
                else
                {
                    // On success the app goes to UsersetActivity, and because of NoHistory this
                    // form is not kept behind it.
                    StartActivity(new Intent(Android.App.Application.Context, typeof(UsersetActivity)));
                }
            }
            dbConn.Close();

        }

        /// <summary>
        /// Copies the checkbox states into the flags, checks the text fields in order and stops at
        /// the first problem with a toast. It then applies the administrator cap and finally
        /// updates or inserts the row.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            //...GET CURRENT PASSED VALUE OF CHECK BOXES AND PUT INTO VERIABLES ...
            if (checkBox1.Checked) { p1 = 1; } else { p1 = 0; }
            if (checkBox2.Checked) { p2 = 1; } else { p2 = 0; }
            if (checkBox3.Checked) { p3 = 1; } else { p3 = 0; }
            if (checkBox4.Checked) { p4 = 1; } else { p4 = 0; }
            if (checkBox5.Checked) { p5 = 1; } else { p5 = 0; }
            if (checkBox6.Checked) { p6 = 1; } else { p6 = 0; }
            if (checkBox7.Checked) { r1 = 1; } else { r1 = 0; }
            if (checkBox8.Checked) { r2 = 1; } else { r2 = 0; }
            if (checkBox9.Checked) { r3 = 1; } else { r3 = 0; }
            if (checkBox10.Checked) { r4 = 1; } else { r4 = 0; }
            if (checkBox11.Checked) { r5 = 1; } else { r5 = 0; }
            if (checkBox12.Checked) { r6 = 1; } else { r6 = 0; }



            //... GET AND PROCESS VALUES ON THE BUTTONS AND  TEXTS ...
            editText1 = FindViewById<EditText>(Resource.Id.txtnames);
            names = editText1.Text.Trim();
            // Name and password are required. Address and mobile may be empty.
            if (string.IsNullOrWhiteSpace(editText1.Text))
            {
                Toast.MakeText(this, "Please enter your Name", ToastLength.Short).Show();
                return;
            }
            editText2 = FindViewById<EditText>(Resource.Id.txtaddress);
            address = editText2.Text.Trim();
            
            editText3 = FindViewById<EditText>(Resource.Id.txtmobile);
            mobile = editText3.Text.Trim();
            

            editText4 = FindViewById<EditText>(Resource.Id.txtpassword);
            password = editText4.Text.Trim();
            if (string.IsNullOrWhiteSpace(editText4.Text))
            {
                Toast.MakeText(this, "Please enter Password", ToastLength.Long).Show();
                return;
            }

            editText5 = FindViewById<EditText>(Resource.Id.txtconfirm);
            if (string.IsNullOrWhiteSpace(editText5.Text))
            {
                Toast.MakeText(this, "Please Confirm Password", ToastLength.Long).Show();
                return;
            }

            // When the two entries differ, both fields are cleared and focus returns to the
            // password field so the user types both again.
            if (editText4.Text.Trim() != editText5.Text.Trim())
            {
                Toast.MakeText(this, "Passwords do not match please try again", ToastLength.Long).Show();
                editText4.Text = ""; editText5.Text = "";
                editText4.RequestFocus();
                return;
            }
            // The length is counted after trimming, so "ab " has length 2 and is rejected, while
            // "abc" is accepted.
            if (editText4.Text.Trim().Length < 3)
            {
                Toast.MakeText(this, "Password cannot be less than 3 characters long", ToastLength.Long).Show();
                editText4.Text = ""; editText5.Text = "";
                editText4.RequestFocus();
                return;
            }


            password = editText4.Text.Trim();
            // Only the encoded form is written to the passwords column.
            epassword = Company.Encode(password);

            string adminLevel = "Administrator";
            //...LIMIT ADMINISTRATOR LEVELS TO BE THREE, THIS USER NOT COUNTED ...
            SqliteConnection dbConn2 = new SqliteConnection("Data Source=" + dbPath);
            dbConn2.Open();
            using (SqliteCommand firstCommand = dbConn2.CreateCommand())
            {
                // Counts Administrator rows other than the one being edited, so re-saving an
                // existing administrator does not count against itself.
                firstCommand.CommandText = "SELECT COUNT(*) FROM [staff] WHERE slevel = $sLevel AND staffid <> $staffid";
                firstCommand.Parameters.AddWithValue("$sLevel", adminLevel);
                firstCommand.Parameters.AddWithValue("$staffid", staffid);
                object count = firstCommand.ExecuteScalar();
                nCount = Convert.ToInt32(count);
            }
            dbConn2.Close();
            // For example, adding a new Administrator while three already exist gives nCount 3 and
            // is refused. Editing one of those three gives nCount 2 and goes through. Saving at
            // level "User" is never blocked here.
            if (nCount == 3 && slevel == adminLevel)
            {
                Toast.MakeText(this, "System does not allow more than three Administrators", ToastLength.Long).Show();
                // A refused save closes the form and writes nothing.
                Finish();
                return;

            }

            SqliteConnection dbConn1 = new SqliteConnection("Data Source=" + dbPath);
            // The staffid passed in chooses the branch: a positive id updates that row, and 0
            // inserts a new one.
            if (staffid > 0)
            {
                dbConn1.Open();
                using (SqliteCommand updateCommand = dbConn1.CreateCommand())
                {
                    // Every editable column is overwritten, including the password, which is
                    // encoded again even when it was left unchanged.
                    updateCommand.CommandText = "UPDATE [staff] SET names = $names, address = $address, mobile = $mobile, passwords = $epassword, slevel = $slevel, p1 = $p1, p2 = $p2, p3 = $p3, p4 = $p4, p5 = $p5, p6 = $p6, r1 = $r1, r2 = $r2, r3 = $r3, r4 = $r4, r5 = $r5, r6 = $r6 WHERE staffid = $staffid";
                    updateCommand.Parameters.AddWithValue("$names", names);
                    updateCommand.Parameters.AddWithValue("$address", address);
                    updateCommand.Parameters.AddWithValue("$mobile", mobile);
                    updateCommand.Parameters.AddWithValue("$epassword", epassword);
                    updateCommand.Parameters.AddWithValue("$slevel", slevel);
                    updateCommand.Parameters.AddWithValue("$staffid", staffid);


                    updateCommand.Parameters.AddWithValue("$p1", p1);
                    updateCommand.Parameters.AddWithValue("$p2", p2);
                    updateCommand.Parameters.AddWithValue("$p3", p3);
                    updateCommand.Parameters.AddWithValue("$p4", p4);
                    updateCommand.Parameters.AddWithValue("$p5", p5);
                    updateCommand.Parameters.AddWithValue("$p6", p6);

                    updateCommand.Parameters.AddWithValue("$r1", r1);
                    updateCommand.Parameters.AddWithValue("$r2", r2);
                    updateCommand.Parameters.AddWithValue("$r3", r3);
                    updateCommand.Parameters.AddWithValue("$r4", r4);
                    updateCommand.Parameters.AddWithValue("$r5", r5);
                    updateCommand.Parameters.AddWithValue("$r6", r6);


                    // One or more changed rows counts as success and goes to UsersetActivity. Zero
                    // rows means no row had this staffid, so the form shows a toast and closes.
                    int rows = updateCommand.ExecuteNonQuery();
                    if (rows > 0)
                    {
                        StartActivity(new Intent(Android.App.Application.Context, typeof(UsersetActivity)));
                    }
                    else
                    {
                        Toast.MakeText(this, "Failed to update Users", ToastLength.Long).Show();
                        Finish();
                    }

                }


            }
            else
            {
                //...ADD NEW USER INFO ... 

                dbConn1.Open();
                using (SqliteCommand insertCommand = dbConn1.CreateCommand())
                {
                    // The email column is written as an empty string because this form has no
                    // email field.
                    insertCommand.CommandText = "INSERT INTO [staff] ([names], [address], [mobile], [email], [passwords], [slevel], [p1], [p2], [p3], [p4], [p5], [p6], [r1], [r2], [r3], [r4], [r5], [r6]) VALUES ($names, $address, $mobile, $email, $epassword, $slevel, $p1, $p2, $p3, $p4, $p5, $p6, $r1, $r2, $r3, $r4, $r5, $r6)";
                    insertCommand.Parameters.AddWithValue("$names", editText1.Text);
                    insertCommand.Parameters.AddWithValue("$address", editText2.Text);
                    insertCommand.Parameters.AddWithValue("$mobile", editText3.Text);
                    insertCommand.Parameters.AddWithValue("$email", string.Empty);
                    insertCommand.Parameters.AddWithValue("$epassword", epassword);
                    insertCommand.Parameters.AddWithValue("$slevel", slevel);

                    // The flags are bound as the strings "0" or "1" instead of as integers.
                    insertCommand.Parameters.AddWithValue("$p1", p1.ToString());
                    insertCommand.Parameters.AddWithValue("$p2", p2.ToString());
                    insertCommand.Parameters.AddWithValue("$p3", p3.ToString());
                    insertCommand.Parameters.AddWithValue("$p4", p4.ToString());
                    insertCommand.Parameters.AddWithValue("$p5", p5.ToString());
                    insertCommand.Parameters.AddWithValue("$p6", p6.ToString());

                    insertCommand.Parameters.AddWithValue("$r1", r1.ToString());
                    insertCommand.Parameters.AddWithValue("$r2", r2.ToString());
                    insertCommand.Parameters.AddWithValue("$r3", r3.ToString());
                    insertCommand.Parameters.AddWithValue("$r4", r4.ToString());
                    insertCommand.Parameters.AddWithValue("$r5", r5.ToString());
                    insertCommand.Parameters.AddWithValue("$r6", r6.ToString());

                    // The result is handled the same way as the update: success goes to
                    // UsersetActivity, and otherwise the form shows a toast and closes.
                    int rows = insertCommand.ExecuteNonQuery();
                    if (rows > 0)
                    {
                        StartActivity(new Intent(Android.App.Application.Context, typeof(UsersetActivity)));
                    }
                    else
                    {
                        Toast.MakeText(this, "Failed to update Users", ToastLength.Long).Show();
                        Finish();
                    }
                }
            }
            // The connection is closed after either branch.
            dbConn1.Close();


           
        }
      
    }
}
