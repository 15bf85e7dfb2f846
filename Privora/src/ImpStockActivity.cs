/*
 * Imports stock rows from a CSV file the user picks into the SQLite stock table. Button1_Click
 * opens the file picker and, for a name ending in csv, loads the file through LoadCsvToDataTable.
 * That method takes the first non-blank line as column names and splits each line with
 * ParseCsvLine. Each row is then read by position, cells 0 to 8, into the shared row fields and
 * inserted through its own connection. The screen then reports how many inserts ran and closes.
 * The spinner only records its selected position.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Locations;
using Android.Widget;
using Android.Views;
using AndroidX.AppCompat.App;
using System;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Mono.Data.Sqlite;

namespace Privora
{
    [Activity(Label = "Import Stock", Theme = "@style/UtiTheme")]
    public class ImpStockActivity : AppCompatActivity
    {
		/// <summary>
		/// Row values live in fields that the import empties at the start of each row.
		/// </summary>
		DataTable stock;
        /// <summary>
        /// Row text by cell position: codes is cell 0, description cell 1, types cell 4 and taxcode
        /// cell 8.
        /// </summary>
        string codes, description, taxcode, types;
        /// <summary>
        /// nCount holds the loaded row count, and nCount2 counts rows whose insert ran without
        /// throwing.
        /// </summary>
        int nCount = 0;
        int nCount2 = 0;
        int groupid = 0;
        /// <summary>
        /// Position of the stock_array entry chosen on the spinner.
        /// </summary>
        int optionTaken = 0;
        /// <summary>
        /// Numeric cells: quantity 2, cost 3, special 5 and sprice 6, each reset to 0 per row.
        /// </summary>
        decimal quantity = 0.000M;
        decimal cost = 0.000M;
        decimal sprice = 0.000M;
        decimal special = 0.000M;
        TextView textView3;
        public string dbPath = Connection.GetDbPath();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_impstock);

            Spinner spinner = FindViewById<Spinner>(Resource.Id.spinner1);
            spinner.ItemSelected += Spinner_ItemSelected;
            var adapter = ArrayAdapter.CreateFromResource(
                    this, Resource.Array.stock_array, Android.Resource.Layout.SimpleSpinnerItem);

            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner.Adapter = adapter;

            Button button1 = FindViewById<Button>(Resource.Id.button1);
            button1.Click += Button1_Click;
            Button button2 = FindViewById<Button>(Resource.Id.button2);
            button2.Click += Button2_Click;
        }

        /// <summary>
        /// SelectedItemPosition is zero-based, so picking the second entry stores 1.
        /// </summary>
        private void Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            optionTaken = spinner.SelectedItemPosition;
        }

        private async void Button1_Click(object sender, EventArgs e)
        {
            var customFileType =
            new FilePickerFileType(new System.Collections.Generic.Dictionary<DevicePlatform, System.Collections.Generic.IEnumerable<string>>
                {
                    { DevicePlatform.Android, new[] { "application/excel" }   }
                });

            PickOptions options = new PickOptions
            {
                PickerTitle = "Please select a .csv or .xls file",
                FileTypes = customFileType
            };

            // PickAsync returns null when the user backs out, which leads to the no-file toast
            // below.
            var result = await FilePicker.PickAsync();
            if (result != null)
            {

                string stocklistFile = result.FileName;
                textView3 = FindViewById<TextView>(Resource.Id.textView3);
                // The picked name is shown before its type is checked.
                textView3.Text = stocklistFile;

                // Only the name's ending is compared, with case ignored. For example, "Stock.CSV"
                // takes this path, while "stock.xlsx" matches neither csv nor xls and gets the
                // wrong-type toast.
                if (result.FileName.EndsWith("csv", StringComparison.OrdinalIgnoreCase))
                {
                    string fullPath = result.FullPath.Trim();
                    
                    // Errors while loading, such as an unreadable file or a repeated header name,
                    // happen outside the per-row try and are not caught by its catch.
                    stock = LoadCsvToDataTable(fullPath);
                    nCount = stock.Rows.Count;
                    
					// Inserting starts only after a five-second pause.
					await Task.Delay(5000);
                    
                    foreach (DataRow stockRow in stock.Rows)
                    {
                        // A row that cannot be read or inserted shows a toast and is skipped; nCount2
                        // counts just the rows that ran without throwing.
                        try
                        {
                            // Each row starts empty, so a blank cell takes no value from the row before.
                            codes = description = types = taxcode = null;
                            quantity = cost = special = sprice = 0.000M; groupid = 0;

                            // Cells are read by index, and header names are not used. A file with
                            // fewer than nine columns makes a later index throw, so every row
                            // toasts and none is inserted.
                            object vCodes = stockRow[0];
                            if (!String.IsNullOrEmpty(vCodes.ToString()))
                            {
                                codes = vCodes.ToString();
                            }
                            object vDescription = stockRow[1];
                            if (!String.IsNullOrEmpty(vDescription.ToString()))
                            {
                                description = vDescription.ToString();
                            }
                            object vQuantity = stockRow[2];
                            if (!String.IsNullOrEmpty(vQuantity.ToString()))
                            {
                                // Numbers are read with a decimal point whatever the phone's
                                // language; a non-numeric cell throws and skips the row.
                                quantity = Convert.ToDecimal(vQuantity, CultureInfo.InvariantCulture);
                            }
                            object vCost = stockRow[3];
                            if (!String.IsNullOrEmpty(vCost.ToString()))
                            {
                                cost = Convert.ToDecimal(vCost, CultureInfo.InvariantCulture);
                            }
                            object vTypes = stockRow[4];
                            if (!String.IsNullOrEmpty(vTypes.ToString()))
                            {
                                types = vTypes.ToString();
                            }
                            object vSpecial = stockRow[5];
                            if (!String.IsNullOrEmpty(vSpecial.ToString()))
                            {
                                special = Convert.ToDecimal(vSpecial, CultureInfo.InvariantCulture);
                            }
                            object vSprice = stockRow[6];
                            if (!String.IsNullOrEmpty(vSprice.ToString()))
                            {
                                sprice = Convert.ToDecimal(vSprice, CultureInfo.InvariantCulture);
                            }
                            object vGroupid = stockRow[7];
                            if (!String.IsNullOrEmpty(vGroupid.ToString()))
                            {
                                // Convert.ToInt32 parses the cell's text as a whole number. For
                                // example, "3" gives 3, while "3.0" throws and skips the row.
                                groupid = Convert.ToInt32(vGroupid);
                            }
                            object vTaxcode = stockRow[8];
                            if (!String.IsNullOrEmpty(vTaxcode.ToString()))
                            {
                                taxcode = vTaxcode.ToString();
                            }

                            // One connection per row; the using block disposes it even when the
                            // insert throws.
                            using (SqliteConnection conn = new SqliteConnection("Data Source=" + dbPath))
                            {
                                conn.Open();

                                SqliteCommand command = conn.CreateCommand();

                                // The description field goes into the descript column, and no
                                // stksid is supplied here.
                                command.CommandText = "INSERT INTO stock (codes, descript, quantity, cost, types, special, sprice, groupid, taxcode) VALUES (@codes, @description, @quantity, @cost, @types, @special, @sprice, @groupid, @taxcode)";
                                command.Parameters.AddWithValue("@codes", codes);
                                command.Parameters.AddWithValue("@description", description);
                                command.Parameters.AddWithValue("@quantity", quantity);
                                command.Parameters.AddWithValue("@cost", cost);
                                command.Parameters.AddWithValue("@types", types);
                                command.Parameters.AddWithValue("@special", special);
                                command.Parameters.AddWithValue("@sprice", sprice);
                                command.Parameters.AddWithValue("@groupid", groupid);
                                command.Parameters.AddWithValue("@taxcode", taxcode);
                                
                                // The affected-row count isn't checked: reaching the next line is
                                // enough to count the row.
                                command.ExecuteNonQuery();
                                nCount2++;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The toast includes the full exception text, and one toast is raised
                            // per failing row.
                            Toast.MakeText(this, string.Format("Error {0} while trying to Import stock data!", ex), ToastLength.Short).Show();
                        }
                    }

                    // The count covers this import's rows, and Finish then returns to the screen
                    // that opened this one.
                    Toast.MakeText(this, string.Format("{0} records were imported successfully.", nCount2), ToastLength.Short).Show();
                    Finish();
                }
                else
                {
                    if (result.FileName.EndsWith("xls", StringComparison.OrdinalIgnoreCase))
                    {
                    }
                    else
                    {
                        // The return leaves the screen open, so the user can pick again.
                        Toast.MakeText(this, "Wrong type of file has been selected. Please try again.", ToastLength.Short).Show();
                        return;
                    }
                }
            }
            else
            {
				Toast.MakeText(this, "No file has been selected. Please try again.", ToastLength.Short).Show();
			}
		}

		private void Button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a table whose column names come from the first non-blank line and whose rows come
        /// from every later non-blank line, all as text.
        /// </summary>
        private DataTable LoadCsvToDataTable(string filePath)
        {
            DataTable dt = new DataTable();

            using (StreamReader reader = new StreamReader(filePath))
            {
                // Blank or whitespace-only lines are skipped before and after the header, so they
                // never become rows.
                bool isHeader = true;
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    if (string.IsNullOrWhiteSpace(line))
                        continue;

                    string[] fields = ParseCsvLine(line);

                    if (isHeader)
                    {
                        // Names are trimmed, so a repeated name such as "cost" and " cost" makes
                        // Columns.Add throw.
                        foreach (string header in fields)
                            dt.Columns.Add(header.Trim());
                        isHeader = false;
                    }
                    else
                    {
                        // Fields beyond the header's columns are dropped; a shorter row leaves the
                        // remaining columns empty.
                        dt.Rows.Add(fields.Take(dt.Columns.Count).ToArray());
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Splits one line at commas outside double quotes. For example, A1,"Nuts, salted",3 gives
        /// A1 / Nuts, salted / 3.
        /// </summary>
        private string[] ParseCsvLine(string line)
        {
            var fields = new System.Collections.Generic.List<string>();
            bool inQuotes = false;
            string field = "";
            foreach (char c in line)
            {
                // Quote characters only switch the state and are never copied. A doubled quote
                // switches twice, so "a""b" becomes ab.
                if (c == '"')
                    inQuotes = !inQuotes;
                else if (c == ',' && !inQuotes)
                {
                    fields.Add(field);
                    field = "";
                }
                else
                    field += c;
            }
            // The text after the last comma is always added, so a line ending in a comma, such as
            // "a,", yields a final empty field.
            fields.Add(field);
            // Each field is trimmed of spaces and then of any surrounding quote characters.
            return fields.Select(f => f.Trim().Trim('"')).ToArray();
        }
    }
}
