/*
 * Reads receipt settings and invoice lines from the local SQLite database and prints them as an
 * ESC/POS receipt over a Bluetooth serial (SPP) socket. ObtainReceiptDataFromDb has to run first.
 * It stores the receipt id in headerid and loads the currency symbol, digit counts and the value
 * of model1, which is later used as the Bluetooth address. ProceedWithPrinting then connects to
 * that address, builds the text from the company and invtrans tables, writes it with alignment and
 * cut commands, and closes the shared socket field in a finally block. A separate static method
 * only tests whether a bonded device that looks like a printer accepts an SPP connection.
 */
using Mono.Data.Sqlite;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Java.Util;

using Android.Bluetooth;

namespace Privora
{
    public class BluetoothPrinterService
    {
        private string dbPath = Connection.GetDbPath();
        /// <summary>
        /// Filled by ObtainReceiptDataFromDb and passed to GetRemoteDevice as the device address;
        /// it stays null on a fresh instance when the column is empty or that method was never
        /// called.
        /// </summary>
        private string model1 = null;
        private string custname;
        private string baseCurcode;
        private string curcode;
        private string sOnhand;
        private string sTotal;
        private string sStksid;
        private string description;
        private string cursymbol;
        private string dp;
        private string sDate;
        private string sTime;
        private string name2;
        private string location;
        private string address;
        private string discity;
        private string country;
        private string phone;
        private string email;
        private string codes;
        private string descript;
        private int pos_multi_cur;
        private int pos_print_cust_name;
        private int use_POS_Printer1;
        private int use_POS_Printer2;
        private int headerid;
        private int customerid;
        private int paymeti;
        private int nProcessed;
        /// <summary>
        /// Decimal places for printed quantities, used as the format "F" + qdigits; with qdigits 3
        /// a quantity of 2 prints as "2.000", and with the default 0 as "2".
        /// </summary>
        private int qdigits = 0;
        private int pdigits = 0;
        private int adigits = 0;
        private decimal qtysold;
        private decimal subtotal;
        private decimal tax;
        private decimal total;
        private decimal amtten;
        private decimal qty;
        private decimal quantity;
        private decimal discount;
        private decimal taxper;
        private decimal onhand;
        private decimal sprice;
        private decimal amount;
        private decimal fNewTotal;
        /// <summary>
        /// The standard Serial Port Profile UUID; the instance and static connect paths both open
        /// RFCOMM sockets to this service record.
        /// </summary>
        private static global::Java.Util.UUID SPP_UUID = global::Java.Util.UUID.FromString("00001101-0000-1000-8000-00805F9B34FB");
        BluetoothAdapter bluetoothAdapter = BluetoothAdapter.DefaultAdapter;

        /// <summary>
        /// Opens its own connection and reads only the first row of genset and of hardset, so each
        /// table needs at least one row before this is called.
        /// </summary>
        public string ObtainReceiptDataFromDb(int receiptId)
        {
            string printer1 = null; 
            string printer2 = null;
            string model2 = null;

            // headerid is the invoice number later bound to @invno in GenerateReceiptText, so this
            // call must come before ProceedWithPrinting.
            headerid = receiptId;
            SqliteConnection connection = new SqliteConnection("Data Source=" + dbPath);
            connection.Open();

            using (var genSet = connection.CreateCommand())
            {
                genSet.CommandText = "SELECT * FROM [genset]";
                var genSetReader = genSet.ExecuteReader();
                genSetReader.Read();
                object obCurSym = genSetReader["cursymbol"];
                // A NULL column comes back as DBNull, whose ToString is empty, so both NULL and an
                // empty value fall back to "$".
                if (!string.IsNullOrEmpty(obCurSym.ToString()))
                {
                    cursymbol = obCurSym.ToString().Trim();
                }
                else
                {
                    cursymbol = "$";
                }

                object vQdigits = genSetReader["qdigits"];
                if (!string.IsNullOrEmpty(vQdigits.ToString()))
                {
                    // qdigits keeps its previous value, 0 on a fresh instance, when the column is
                    // empty.
                    qdigits = Convert.ToInt32(vQdigits);
                }

                object vAdigits = genSetReader["adigits"];
                if (!string.IsNullOrEmpty(vAdigits.ToString()))
                {
                    adigits = Convert.ToInt32(vAdigits);
                }
            }
            
            using (var hardSet = connection.CreateCommand())
            {
                hardSet.CommandText = "SELECT * FROM [hardset]";
                var hardSetReader = hardSet.ExecuteReader();
                hardSetReader.Read();
                object vPrinter1 = hardSetReader["pos_printer1"];
                if (!string.IsNullOrEmpty(vPrinter1.ToString()))
                {
                    printer1 = Convert.ToString(vPrinter1);
                }
                else
                {
                    printer1 = "";
                }
                object vPrinter2 = hardSetReader["pos_printer2"];
                if (!string.IsNullOrEmpty(vPrinter2.ToString()))
                {
                    printer2 = Convert.ToString(vPrinter2);
                }
                else
                {
                    printer2 = "";
                }

                // When model1 is empty the field is left as it was rather than cleared, so a value
                // from an earlier call on the same instance survives.
                object vModel1 = hardSetReader["model1"];
                if (!string.IsNullOrEmpty(vModel1.ToString()))
                {
                    model1 = Convert.ToString(vModel1);
                }
                object vModel2 = hardSetReader["model2"];
                if (!string.IsNullOrEmpty(vModel2.ToString()))
                {
                    model2 = Convert.ToString(vModel2);
                }
            }
            connection.Close();
            // The return value is model1 as it stands after the read, null when nothing was ever
            // stored.
            return model1;
        }
        /// <summary>
        /// ConnectToPrinter runs outside the try, so a failed connect throws straight to the caller
        /// without Disconnect; once connected, the finally block closes the socket even when
        /// building or sending the text throws.
        /// </summary>
        public void ProceedWithPrinting()
        {
            // Connect to the printer
            ConnectToPrinter(model1);
            try
            {
                // Generate the receipt text and send it to the printer
                string receiptText = GenerateReceiptText();
                SendDataToPrinter(receiptText);
            }
            finally
            {
                Disconnect();
            }
        }

        // Function to connect to the printer using Bluetooth
        private void ConnectToPrinter(string deviceAddress)
        {
            // Get the BluetoothDevice object for the specified address
            BluetoothDevice device = bluetoothAdapter.GetRemoteDevice(deviceAddress);

            // Cancel any ongoing discovery before connecting
            bluetoothAdapter.CancelDiscovery();
            
                // The socket is kept in a field so SendDataToPrinter and Disconnect work on the
                // same link; Connect blocks until the link is up or throws.
                socket = device.CreateRfcommSocketToServiceRecord(SPP_UUID);
                socket.Connect();
            
        }

        // Declare a class-level variable to hold the BluetoothSocket
        BluetoothSocket socket;

        // Function to send data to the printer
        private void SendDataToPrinter(string text)
        {
            // Guards against sending before ProceedWithPrinting has connected or after the link
            // dropped.
            if (socket == null || !socket.IsConnected)
                throw new Exception("Printer is not connected.");

            // Define ESC/POS commands
            byte[] feed = { 0x1B, 0x74, 0x00 }; // Select character set
            byte[] alignCenter = { 0x1B, 0x61, 0x01 }; // Align center
            byte[] alignLeft = { 0x1B, 0x61, 0x00 }; // Align left
            byte[] cut = { 0x1D, 0x56, 0x41 }; // Full cut

            // Send data to the printer
            using (Stream outputStream = socket.OutputStream)
            {
                outputStream.Write(feed, 0, feed.Length);
                outputStream.Write(alignCenter, 0, alignCenter.Length);
                byte[] headerBytes = Encoding.ASCII.GetBytes("--- RECEIPT ---\n\n");
                outputStream.Write(headerBytes, 0, headerBytes.Length);
                outputStream.Write(alignLeft, 0, alignLeft.Length);
                // Encoding.ASCII turns every non-ASCII character into '?', so a symbol such as "€"
                // read from genset prints as "?".
                byte[] textBytes = Encoding.ASCII.GetBytes(text);
                outputStream.Write(textBytes, 0, textBytes.Length);
                outputStream.Write(alignCenter, 0, alignCenter.Length);
                byte[] footerBytes = Encoding.ASCII.GetBytes("\n\nThank you!\n\n\n");
                outputStream.Write(footerBytes, 0, footerBytes.Length);
                outputStream.Write(cut, 0, cut.Length);
                outputStream.Flush();
            }
        }

        // Function to generate the receipt text
        private string GenerateReceiptText()
        {

            // Uses its own connection and one command object for two queries: the first company
            // row for the header, then every invtrans line of headerid.
            SqliteConnection connection = new SqliteConnection("Data Source=" + dbPath);
            connection.Open();
            using (var command = connection.CreateCommand())
            {

                //Fetch Company Identity
                command.CommandText = "SELECT * FROM company";
                // Execute the command
                using (IDataReader reader = command.ExecuteReader())
                {
                    // With no company row all five header fields become empty strings, so the
                    // header prints as blank lines.
                    if (reader.Read())
                    {
                        object vName2 = reader["name2"];
                        if (!string.IsNullOrEmpty(vName2.ToString()))
                        {
                            name2 = vName2.ToString();
                        }
                        else
                        {
                            name2 = "";
                        }
                        object vAddress = reader["address"];
                        if (!string.IsNullOrEmpty(vAddress.ToString()))
                        {
                            address = vAddress.ToString();
                        }
                        else
                        {
                            address = "";
                        }
                        object vCountry = reader["country"];
                        if (!string.IsNullOrEmpty(vCountry.ToString()))
                        {
                            country  = vCountry.ToString();
                        }
                        else
                        {
                            country = "";
                        }
                        object vPhone = reader["phone"];
                        if (!string.IsNullOrEmpty(vPhone.ToString()))
                        {
                            phone = vPhone.ToString();
                        }
                        else
                        {
                            phone = "";
                        }
                        object vEmail = reader["email"];
                        if (!string.IsNullOrEmpty(vEmail.ToString()))
                        {
                            email = vEmail.ToString();
                        }
                        else
                        {
                            email = "";
                        }
                    }
                    else
                    {
                        name2 = "";
                        address = "";
                        country = "";
                        phone = "";
                        email = "";
                    }
                }
     
            System.Text.StringBuilder receiptBuilder = new System.Text.StringBuilder();

            // Add receipt header
            receiptBuilder.AppendLine(name2 ?? "");
            receiptBuilder.AppendLine(address ?? "");
            receiptBuilder.AppendLine(country ?? "");
            receiptBuilder.AppendLine(phone ?? "");
            receiptBuilder.AppendLine(email ?? "");
            receiptBuilder.AppendLine($"");         
            // Date and time come from the device clock at print time; headerid 42 gives "RECEIPT
            // No.42", seven spaces, then the day as dd/MM/yyyy.
            receiptBuilder.AppendLine($"RECEIPT No." + headerid.ToString().Trim() + "       " + DateTime.Now.ToString("dd/MM/yyyy"));
            receiptBuilder.AppendLine($"Till No:             " + DateTime.Now.ToString("HH:mm:ss"));
            receiptBuilder.AppendLine("--------------------------------");
            receiptBuilder.AppendLine("--------------------------------");

            // Query the database to get the invoice transactions for the specified invoice number
            command.CommandText = "SELECT * FROM invtrans WHERE invno = @invno";
            // The invoice number is bound as a string parameter, so the match against invno
            // follows SQLite's comparison of that text with the column's stored values.
            command.Parameters.AddWithValue("@invno", headerid.ToString());

            // Execute the command to fetch invoice transactions
            using (IDataReader reader = command.ExecuteReader())
            {
                // Reset before the loop so printing twice with the same instance does not add the
                // earlier total.
                total = 0;
                while (reader.Read())
                {
                    object vDescript = reader["descript"];
                    if (!string.IsNullOrEmpty(vDescript.ToString()))
                    {
                        descript = vDescript.ToString();
                    }
                    else
                    {
                        descript = "";
                    }
                    receiptBuilder.AppendLine($"{descript}");

                    object vQty = reader["qty"];
                    if (!string.IsNullOrEmpty(vQty.ToString()))
                    {
                        qty = Convert.ToDecimal(vQty);
                    }
                    else
                    {
                        qty = 0;
                    }
                    object vSprice = reader["sprice"];
                    if (!string.IsNullOrEmpty(vSprice.ToString()))
                    {
                        sprice = Convert.ToDecimal(vSprice);
                    }
                    else
                    {
                        sprice = 0;
                    }
                    object vAmount = reader["amount"];
                    if (!string.IsNullOrEmpty(vAmount.ToString()))
                    {
                        amount = Convert.ToDecimal(vAmount);
                    }
                    else
                    {
                        amount = 0;
                    }
                    // Example with qty 2, qdigits 0, sprice 1.5, amount 3 and cursymbol "$": the
                    // line reads "2  x  $1.50         $3.00".
                    receiptBuilder.AppendLine($"{qty.ToString("F" + qdigits) + "  x  "  + cursymbol}{sprice.ToString("F2") + "         " + cursymbol}{amount.ToString("F2")}");

                    // TOTAL is the sum of the stored amount column, not of qty times sprice, so
                    // any difference in amount carries through to the total.
                    total += amount;
                    receiptBuilder.AppendLine("");
                }
            }
            // Add total amount
            receiptBuilder.AppendLine("--------------------------------");
            receiptBuilder.AppendLine("TOTAL:                  " + cursymbol + total.ToString("F2"));
            receiptBuilder.AppendLine("--------------------------------");
            receiptBuilder.AppendLine("");

            // The readers are disposed by their using blocks before the connection is closed here.
            connection.Close();
            return receiptBuilder.ToString();
            }
        }


        // Function to disconnect from the printer
        public void Disconnect()
        {
            // Does nothing when no socket was ever created or the link is no longer connected.
            if (socket != null && socket.IsConnected)
                // Use the BluetoothSocket class directly to disconnect
                socket.Close();
        }

        /// <summary>
        /// Connects to the first bonded device whose name contains one of the keywords, or whose
        /// class is an imaging device (printers), and closes the link again once it is up.
        /// </summary>
        public static bool ConnectToAutoDiscoveredPrinter()
        {
            BluetoothAdapter adapter = BluetoothAdapter.DefaultAdapter;
            // Returns false without touching any device when the phone has no adapter or Bluetooth
            // is switched off.
            if (adapter == null || !adapter.IsEnabled)
                return false;


            // Find the first paired POS printer
            BluetoothDevice device = adapter.BondedDevices
                .FirstOrDefault(device => device.Name != null && (device.Name.Contains("Printer", StringComparison.OrdinalIgnoreCase) ||
                                          device.Name.Contains("58mm", StringComparison.OrdinalIgnoreCase) ||
                                          device.Name.Contains("POS", StringComparison.OrdinalIgnoreCase) ||
                                          device.Name.Contains("MPT", StringComparison.OrdinalIgnoreCase)) ||
                                          device.BluetoothClass?.MajorDeviceClass == MajorDeviceClass.Imaging);

            // The match above reads as (name set and containing Printer, 58mm, POS or MPT in any
            // case) or major class Imaging, so an unnamed imaging device still qualifies;
            // FirstOrDefault takes the first in BondedDevices order and gives null when none
            // match.
            if (device == null)
                return false;

            // Create a BluetoothSocket
            BluetoothSocket socket = device.CreateRfcommSocketToServiceRecord(SPP_UUID);

                // True only means an SPP link to that device came up; the socket is closed
                // straight away, and ConnectToPrinter later opens its own to model1.
                try
                {
                    socket.Connect();
                    // The printer (or potential printer) answered; nothing keeps this link.
                    socket.Close();
                    return true;
                }
                catch 
                {
                    // Any exception from Connect lands here; the socket is closed so the failed
                    // attempt does not stay open.
                    socket.Close();
                    return false;
                }            
        }
    }
}
