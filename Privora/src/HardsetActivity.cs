/*
 * Shows and saves the printer hardware settings kept in the SQLite hardset table. OnCreate reads
 * the first row the query returns into the fields. It turns the four 0/1 flags into checkboxes and
 * selects each of six spinners' loaded text in its resource list. The spinner handlers and the
 * Bluetooth device popup overwrite those fields as the user changes them, so the fields always
 * hold the current choice. Button3_Click turns the checkboxes back into 0/1, writes every field
 * with one UPDATE, and closes the screen only when a row changed. Reading and saving both open
 * their own connection on the path from Connection.GetDbPath.
 */
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Android.Locations;
using Android.Widget;
using Android.Print;
using AndroidX.AppCompat.App;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Net.Http;
using Xamarin.Essentials;
using Android.Print.Pdf;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Mono.Data.Sqlite;
using MySql.Data.MySqlClient;
using Plugin.Connectivity;

namespace Privora
{
    [Activity(Label = "Hardware Settings", Theme = "@style/AppTheme")]
    public class HardsetActivity : AppCompatActivity
    {
        /// <summary>
        /// Read from use_pos_printer1 and shown by checkBox1; it is rebuilt from that checkbox as 1
        /// or 0 at save time. A NULL column leaves it at its default of 0.
        /// </summary>
        private int use_POS_Printer1;
        private int use_POS_Printer2;
        /// <summary>
        /// condense1 is shown by checkBox2 and condense2 by checkBox4, so checkbox numbers don't
        /// follow the field numbers.
        /// </summary>
        private int condense1;
        private int condense2;
        /// <summary>
        /// Ports are entries of port_array: port1 comes from spinner1 and port2 from spinner3.
        /// </summary>
        private string port1;
        private string port2;
        /// <summary>
        /// pos_Printer1 is set by spinner2 and also by the Bluetooth popup, and whichever changed
        /// it last is saved. pos_Printer2 comes from spinner4.
        /// </summary>
        private string pos_Printer1;
        private string pos_Printer2;
        /// <summary>
        /// The report printer and its port come from spinner6 and spinner5.
        /// </summary>
        private string report_Printer_Port;
        private string report_Printer;
        /// <summary>
        /// model1 takes the Bluetooth address of a device picked in the popup, and model2 is set
        /// only when the row is loaded.
        /// </summary>
        private string model1;
        private string model2;
        private List<string> mHardware;
        /// <summary>
        /// A fresh copy of the bonded devices is made on each Button1 click, and the popup's item
        /// ids are indexes into it.
        /// </summary>
        private List<BluetoothDevice> pairedDevicesList;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private Spinner spinner1;
        private Spinner spinner2;
        private Spinner spinner3;
        private Spinner spinner4;
        private Spinner spinner5;
        private Spinner spinner6;
        private Button button1;
        private BluetoothSocket _socket;
        /// <summary>
        /// Resolved once when the activity object is built, then used by both the load in OnCreate
        /// and the save.
        /// </summary>
        private string dbPath = Connection.GetDbPath();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_hardset);

            SqliteConnection conn = new SqliteConnection("Data Source=" + dbPath);
            conn.Open();

            using (SqliteCommand command = conn.CreateCommand())
            {
                // Only one Read is made, so only the first row returned is loaded.
                command.CommandText = "SELECT * FROM [hardset]";
                SqliteDataReader rObj = command.ExecuteReader();
                rObj.Read();
                // A NULL column comes back as DBNull, whose ToString is empty. The int fields then
                // keep 0, and the string fields below are set to "" so they are never null.
                object use_POS_Printer1_ = rObj["use_pos_printer1"];
                if (!String.IsNullOrEmpty(use_POS_Printer1_.ToString()))
                {
                    // Accepts a stored integer or numeric text such as "1"; text that is not a
                    // whole number throws here.
                    use_POS_Printer1 = Convert.ToInt32(use_POS_Printer1_);
                }
                object use_POS_Printer2_ = rObj["use_pos_printer2"];
                if (!String.IsNullOrEmpty(use_POS_Printer2_.ToString()))
                {
                    use_POS_Printer2 = Convert.ToInt32(use_POS_Printer2_);
                }
                // Port, printer and model values are copied as text; a missing value becomes "".
                object port1_ = rObj["port1"];
                if (!String.IsNullOrEmpty(port1_.ToString()))
                {
                    port1 = Convert.ToString(port1_);
                }
                else
                {
                    port1 = "";
                }
                object port2_ = rObj["port2"];
                if (!String.IsNullOrEmpty(port2_.ToString()))
                {
                    port2 = Convert.ToString(port2_);
                }
                else
                {
                    port2 = "";
                }
                object pos_Printer1_ = rObj["pos_printer1"];
                if (!String.IsNullOrEmpty(pos_Printer1_.ToString()))
                {
                    pos_Printer1 = Convert.ToString(pos_Printer1_);
                }
                else
                {
                    pos_Printer1 = "";
                }
                object pos_Printer2_ = rObj["pos_printer2"];
                if (!String.IsNullOrEmpty(pos_Printer2_.ToString()))
                {
                    pos_Printer2 = Convert.ToString(pos_Printer2_);
                }
                else
                {
                    pos_Printer2 = "";
                }
                // The condense flags follow the same rule as the use flags: NULL leaves 0.
                object condense1_ = rObj["condense1"];
                if (!String.IsNullOrEmpty(condense1_.ToString()))
                {
                    condense1 = Convert.ToInt32(condense1_);
                }
                object condense2_ = rObj["condense2"];
                if (!String.IsNullOrEmpty(condense2_.ToString()))
                {
                    condense2 = Convert.ToInt32(condense2_);
                }
                object model1_ = rObj["model1"];
                if (!String.IsNullOrEmpty(model1_.ToString()))
                {
                    model1 = Convert.ToString(model1_);
                }
                else
                {
                    model1 = "";
                }
                object model2_ = rObj["model2"];
                if (!String.IsNullOrEmpty(model2_.ToString()))
                {
                    model2 = Convert.ToString(model2_);
                }
                else
                {
                    model2 = "";
                }
                object report_Printer_ = rObj["report_printer"];
                if (!String.IsNullOrEmpty(report_Printer_.ToString()))
                {
                    report_Printer = Convert.ToString(report_Printer_);
                }
                else
                {
                    report_Printer = "";
                }
                object report_Printer_Port_ = rObj["report_printer_port"];
                if (!String.IsNullOrEmpty(report_Printer_Port_.ToString()))
                {
                    report_Printer_Port = Convert.ToString(report_Printer_Port_);
                }
                else
                {
                    report_Printer_Port = "";
                }
            }
            // The reader is not read again after this point, and the values live on in the fields.
            conn.Close();

            // checkBox1 shows the first POS printer flag and checkBox3 the second.
            checkBox1 = FindViewById<CheckBox>(Resource.Id.checkBox1);
            checkBox3 = FindViewById<CheckBox>(Resource.Id.checkBox3);

            // Only exactly 1 ticks the box. A stored 2 shows unticked, and saving then writes 0.
            if (use_POS_Printer1 == 1)
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }

            if (use_POS_Printer2 == 1)
            {
                checkBox3.Checked = true;
            }
            else
            {
                checkBox3.Checked = false;
            }

            checkBox2 = FindViewById<CheckBox>(Resource.Id.checkBox2);
            checkBox4 = FindViewById<CheckBox>(Resource.Id.checkBox4);

            if (condense1 == 1)
            {
                checkBox2.Checked = true;
            }
            else
            {
                checkBox2.Checked = false;
            }

            if (condense2 == 1)
            {
                checkBox4.Checked = true;
            }
            else
            {
                checkBox4.Checked = false;
            }

            // Spinners 1, 3 and 5 list port_array, and spinners 2, 4 and 6 list printer_array.
            spinner1 = FindViewById<Spinner>(Resource.Id.spinner1);
            int position = 0;
            spinner1.SetSelection(position);
            // ItemSelected also fires for the selected item once the screen is laid out, so each
            // spinner below selects its loaded value, when the list holds it, to keep that value.
            spinner1.ItemSelected += Spinner1_ItemSelected;

            var adapter = ArrayAdapter.CreateFromResource(
                    this, Resource.Array.port_array, Android.Resource.Layout.SimpleSpinnerItem);

            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner1.Adapter = adapter;
            // GetPosition looks up the loaded text by equality in the adapter's list. For example,
            // if port1 equals the list's third entry, index 2 is selected.
            spinner1.SetSelection(adapter.GetPosition(port1));

            spinner2 = FindViewById<Spinner>(Resource.Id.spinner2);
            int position2 = 0;
            spinner2.ItemSelected += Spinner2_ItemSelected;

            var adapter2 = ArrayAdapter.CreateFromResource(
                    this, Resource.Array.printer_array, Android.Resource.Layout.SimpleSpinnerItem);

            adapter2.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner2.Adapter = adapter2;
            // Setting the selection after attaching the adapter makes it take effect; the loaded
            // pos_Printer1 then replaces the default position.
            spinner2.SetSelection(position2);
            // A Bluetooth device name saved earlier through the popup is matched against
            // printer_array here like any other name.
            spinner2.SetSelection(adapter2.GetPosition(pos_Printer1));

            spinner3 = FindViewById<Spinner>(Resource.Id.spinner3);
            // Spinners 3 and 4 start at position 1, not 0, before the loaded value is applied.
            int position3 = 1;
            spinner3.ItemSelected += Spinner3_ItemSelected;

            var adapter3 = ArrayAdapter.CreateFromResource(
                    this, Resource.Array.port_array, Android.Resource.Layout.SimpleSpinnerItem);

            adapter3.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner3.Adapter = adapter3;
            spinner3.SetSelection(position3);
            // Lookups for the three port spinners all run against port_array, so port2 and
            // report_Printer_Port are checked against the same entries as port1.
            spinner3.SetSelection(adapter3.GetPosition(port2));

            spinner4 = FindViewById<Spinner>(Resource.Id.spinner4);
            int position4 = 1;
            spinner4.ItemSelected += Spinner4_ItemSelected;

            var adapter4 = ArrayAdapter.CreateFromResource(
                    this, Resource.Array.printer_array, Android.Resource.Layout.SimpleSpinnerItem);

            adapter4.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner4.Adapter = adapter4;
            spinner4.SetSelection(position4);
            spinner4.SetSelection(adapter4.GetPosition(pos_Printer2));

            spinner5 = FindViewById<Spinner>(Resource.Id.spinner5);
            int position5 = 0;
            // This selection is made before the adapter is attached; the loaded
            // report_Printer_Port is selected once the adapter is set.
            spinner5.SetSelection(position5);
            spinner5.ItemSelected += Spinner5_ItemSelected;

            var adapter5 = ArrayAdapter.CreateFromResource(
                    this, Resource.Array.port_array, Android.Resource.Layout.SimpleSpinnerItem);

            adapter5.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner5.Adapter = adapter5;
            spinner5.SetSelection(adapter5.GetPosition(report_Printer_Port));

            spinner6 = FindViewById<Spinner>(Resource.Id.spinner6);
            int position6 = 0;
            spinner6.ItemSelected += Spinner6_ItemSelected;

            var adapter6 = ArrayAdapter.CreateFromResource(
                    this, Resource.Array.printer_array, Android.Resource.Layout.SimpleSpinnerItem);

            adapter6.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner6.Adapter = adapter6;
            spinner6.SetSelection(position6);
            // The loaded report printer name is matched in printer_array the same way as
            // pos_Printer1 and pos_Printer2.
            spinner6.SetSelection(adapter6.GetPosition(report_Printer));
            
            // button1 is kept in a field because it anchors the device popup and its text is
            // replaced with the picked name. button3 saves.
            button1 = FindViewById<Button>(Resource.Id.button1);
            button1.Click += Button1_Click;
            Button button2 = FindViewById<Button>(Resource.Id.button2);
            button2.Click += Button2_Click;
            Button button3 = FindViewById<Button>(Resource.Id.button3);
            button3.Click += Button3_Click;
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // A null default adapter means the device has no Bluetooth, and the handler stops
            // after the toast.
            BluetoothAdapter mBluetoothAdapter = BluetoothAdapter.DefaultAdapter;
            if (mBluetoothAdapter == null)
            {
                Toast.MakeText(this, "Device does not support bluetooth!", ToastLength.Short).Show();
                return;
            }
            // A disabled adapter gets only a toast: no device list or popup is built.
            if (!mBluetoothAdapter.IsEnabled)
            {
                Toast.MakeText(this, "Bluetooth Adapter is not enabled", ToastLength.Short).Show();
            }
            else
            {
                // This is called before the paired list is built, and nothing below uses a result
                // from it.
                BluetoothPrinterService.ConnectToAutoDiscoveredPrinter();

                // Make sure bluetooth is on
                if (mBluetoothAdapter == null || !(mBluetoothAdapter.IsEnabled))
                    Toast.MakeText(this, "Please enable Bluetooth first", ToastLength.Short).Show();
                else
                {
                    // List paired devices
                    pairedDevicesList = new List<BluetoothDevice>(mBluetoothAdapter.BondedDevices);
                    // The list comes from bonded devices only, so a printer must already be paired
                    // with the phone to appear.
                    if (pairedDevicesList.Count == 0)
                        Toast.MakeText(this, "No paired printers found", ToastLength.Short).Show();
                    else
                    {
                        // The popup drops down from button1, whose label shows the choice
                        // afterwards.
                        var popup = new PopupMenu(this, button1);

                        for (int i = 0; i < pairedDevicesList.Count; i++)
                        {
                            // Item id i is the device's index in pairedDevicesList, so two devices
                            // with the same name still map to the right entry.
                            popup.Menu.Add(0, i, 0, pairedDevicesList[i].Name);
                        }
                        popup.MenuItemClick += (s, args) =>
                        {
                            // ItemId reads back the index given when the item was added.
                            BluetoothDevice selectedDevice = pairedDevicesList[args.Item.ItemId];
                            // The picked device replaces pos_Printer1 and its address goes into
                            // model1. A later change on spinner2 would replace the name again
                            // before saving.
                            pos_Printer1 = selectedDevice.Name;
                            button1.Text = selectedDevice.Name;
                            model1 = selectedDevice.Address;
                        };

                        popup.Show();
                    }
                }
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each ItemSelected handler copies the text at the chosen position into the field that the
        /// save writes; spinner1 feeds port1.
        /// </summary>
        private void Spinner1_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            port1 = (string)spinner.GetItemAtPosition(e.Position);
        }

        /// <summary>
        /// spinner2's choice sets pos_Printer1, the same field the Bluetooth popup writes.
        /// </summary>
        private void Spinner2_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            pos_Printer1 = (string)spinner.GetItemAtPosition(e.Position);
        }
        
        /// <summary>
        /// spinner3 feeds port2, and spinner4 below feeds pos_Printer2.
        /// </summary>
        private void Spinner3_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            port2 = (string)spinner.GetItemAtPosition(e.Position);
        }

        private void Spinner4_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            pos_Printer2 = (string)spinner.GetItemAtPosition(e.Position);
        }

        /// <summary>
        /// spinner5 feeds report_Printer_Port, and spinner6 below feeds report_Printer.
        /// </summary>
        private void Spinner5_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            report_Printer_Port = (string)spinner.GetItemAtPosition(e.Position);
        }

        private void Spinner6_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            report_Printer = (string)spinner.GetItemAtPosition(e.Position);
        }

        /// <summary>
        /// Saves every setting field in one statement and closes the screen only if a row was
        /// updated.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + dbPath);
            conn.Open();
            SqliteCommand command = conn.CreateCommand();

            // The flags are taken from the checkboxes at save time, so the values loaded in
            // OnCreate are replaced.
            if (checkBox1.Checked)
            {
                use_POS_Printer1 = 1;
            }
            else
            {
                use_POS_Printer1 = 0;
            }

            if (checkBox3.Checked)
            {
                use_POS_Printer2 = 1;
            }
            else
            {
                use_POS_Printer2 = 0;
            }

            if (checkBox2.Checked)
            {
                condense1 = 1;
            }
            else
            {
                condense1 = 0;
            }

            if (checkBox4.Checked)
            {
                condense2 = 1;
            }
            else
            {
                condense2 = 0;
            }

            // There is no WHERE clause, so every row of hardset receives these values.
            command.CommandText = "UPDATE [hardset] SET use_pos_printer1 = $use_POS_Printer1, use_pos_printer2 = $use_POS_Printer2, port1 = $port1, port2 = $port2, pos_printer1 = $pos_Printer1, pos_printer2 = $pos_Printer2, condense1 = $condense1, condense2 = $condense2, model1 = $model1, model2 = $model2, report_printer = $report_Printer, report_printer_port = $report_Printer_Port";

            // Each name matches a $ placeholder. The flags go in as ints and the rest as the
            // strings held in the fields.
            command.Parameters.AddWithValue("$use_POS_Printer1", use_POS_Printer1);
            command.Parameters.AddWithValue("$use_POS_Printer2", use_POS_Printer2);
            command.Parameters.AddWithValue("$port1", port1);
            command.Parameters.AddWithValue("$port2", port2);
            command.Parameters.AddWithValue("$pos_Printer1", pos_Printer1);
            command.Parameters.AddWithValue("$pos_Printer2", pos_Printer2);
            command.Parameters.AddWithValue("$condense1", condense1);
            command.Parameters.AddWithValue("$condense2", condense2);
            // model2 is saved as loaded; model1 too unless a printer was picked.
            command.Parameters.AddWithValue("$model1", model1);
            command.Parameters.AddWithValue("$model2", model2);
            command.Parameters.AddWithValue("$report_Printer", report_Printer);
            command.Parameters.AddWithValue("$report_Printer_Port", report_Printer_Port);

            // ExecuteNonQuery gives the number of rows changed. An empty hardset table gives 0,
            // which shows the error toast and leaves the screen open.
            int result = command.ExecuteNonQuery();
            conn.Close();

            if (result > 0)
            {
                // Finish is reached only when at least one row was updated.
                Finish();
            }
            else
            {
                Toast.MakeText(this, "Error while trying to SAVE Application Settings!", ToastLength.Short).Show();
            }
        }
    }
}
