/*
 * Creates the application's local SQLite database on first use and returns its path on every call.
 * GetDbPath checks for the file in the documents folder; if it is missing, it builds a temporary
 * file, opens the static connection on it, runs the schema and seed statements in order, closes it
 * and renames the file into place. The static conn field is the only state shared with callers,
 * and it is set only in the building branch. Any later call, in this process or a later one, finds
 * the file and just returns the path.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.IO;
using MySqlConnector;

namespace Privora
{
    /// <summary>
    /// The class has no instances and no constructor, so any initialisation happens only as a side
    /// effect of calling GetDbPath. The existence check and the build are not guarded by a lock or
    /// any other coordination. After a building call, conn is left closed, and its Data Source is
    /// still the temporary path, not the returned one.
    /// </summary>
    public static class Connection
    {
        /// <summary>
        /// This field is assigned only on the run that creates the file. When the file already
        /// exists, it keeps whatever it held before, which in a new process is null.
        /// </summary>
        public static SqliteConnection conn;

        /// <summary>
        /// This returns the database file path. On the first call, when no file exists, it also
        /// builds every table and seeds the default rows.
        /// </summary>
        public static string GetDbPath()
        {
            // The path is the personal documents folder plus the fixed name Privora.db3, for
            // example <MyDocuments>/Privora.db3. Renaming the file makes existing installs look
            // like a first launch, and a fresh empty database is built.
            string dbPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "Privora.db3");

            //Create Database
            if (File.Exists(dbPath) == false)
            {
                // The tables are built in a temporary file that takes the real name only when
                // every statement has run, so a failed or interrupted first launch builds it again.
                string tmpPath = dbPath + ".tmp";
                // A journal file left by an interrupted earlier attempt could be treated by SQLite
                // as belonging to the new temporary file, so it is removed before that file is
                // created. Example: with dbPath at <MyDocuments>/Privora.db3, tmpPath is
                // <MyDocuments>/Privora.db3.tmp, and the file deleted here is
                // <MyDocuments>/Privora.db3.tmp-journal. File.Delete does not throw when that file
                // is simply absent, so a normal first launch passes straight through.
                File.Delete(tmpPath + "-journal");
                // This creates an empty file at the temporary path and truncates one that an
                // earlier failed run left there. The truncation matters because the CREATE TABLE
                // statements carry no IF NOT EXISTS clause. If a half-built file were kept, the
                // first table it already held would throw and stop the build again.
                SqliteConnection.CreateFile(tmpPath);
                // The connection string is just "Data Source=" followed by that path. It has
                // to point at the file created above, or the tables land in a different database.
                conn = new SqliteConnection("Data Source=" + tmpPath);
               

                // The array runs strictly in order, so every CREATE TABLE must stay ahead of the
                // INSERT that fills it. An INSERT placed before its table exists throws, and the
                // remaining statements never run.
                string[] statements =  { "CREATE TABLE [accounts] (inactive BOOLEAN , codes CHAR(4)  PRIMARY KEY, names CHAR(60) , category CHAR(60) , initial  CHAR(1)  )",
                "CREATE TABLE [adjheader] (headerid INTEGER , types CHAR(12) , dates CHAR(20) , descript CHAR(40) , from_code CHAR(20) , to_code CHAR(20) )",
                "CREATE TABLE [adjtrans] (adjno INTEGER , codes CHAR(20) , descript CHAR(70) , qty FLOAT(12,3) , sprice FLOAT(12,3) , special FLOAT(12,3) , cost FLOAT(12,3) , counted FLOAT(12,3) , variance FLOAT(12,3) )",
                "CREATE TABLE [applications] (appid INTEGER  PRIMARY KEY, employeeid INTEGER , loantypeid INTEGER , curcode CHAR(3), dates CHAR(20), datear CHAR(20) , times CHAR(5) , timear CHAR(5) , amount  FLOAT(14,3)  , purpose VARCHAR(80), statuss VARCHAR(10), staffid INTEGER )",
                "CREATE TABLE [appset] (invoicetitle CHAR(10) , invoicemsg CHAR(240) , quotationmsg CHAR(240), gdnmsg CHAR(240), receiptmsg CHAR(240),  purordermsg CHAR(10), grnmsg CHAR(240), pos_enb_cust BOOLEAN, pos_enb_price BOOLEAN, pos_skip_qty BOOLEAN, pos_skip_disc BOOLEAN, pos_skip_tax BOOLEAN, pos_skip_amount BOOLEAN, pos_disable_desc BOOLEAN, pos_amount_qty BOOLEAN, pos_inc_tax BOOLEAN, pos_multi_cur BOOLEAN, pos_allow_topup BOOLEAN, pos_touch_screen BOOLEAN,  pos_save_pay_on BOOLEAN, pos_print_cust_name BOOLEAN, pos_print_cust_det BOOLEAN, pos_print_code BOOLEAN, pos_print_qty BOOLEAN, pos_print_disc BOOLEAN, pos_print_tax BOOLEAN, pos_print_logo BOOLEAN, pos_print_long_desc BOOLEAN, pos_print_fiscal_tax_receipts BOOLEAN, pos_print_qrcode BOOLEAN, pos_print_barcode BOOLEAN, pos_print_no_of_copies INTEGER, pos_print_no_of_lines INTEGER, pos_print_no_of_lines_desc INTEGER, pur_supp_det BOOLEAN, pur_sales_per BOOLEAN, pur_ref_entry BOOLEAN, pur_inc_tax BOOLEAN, pur_multi_cur BOOLEAN, pur_show_ledger_style BOOLEAN, pur_hide_code BOOLEAN, pur_show_inactive_supp BOOLEAN, pur_print_codes BOOLEAN, pur_print_disc BOOLEAN, pur_print_tax BOOLEAN, pur_print_footer BOOLEAN, stk_dec_qty BOOLEAN, stk_des_lookup BOOLEAN, stk_enable_reorder_qty BOOLEAN, stk_blk_sale BOOLEAN, stk_enb_spec BOOLEAN, stk_show_ledgerstyle BOOLEAN, stk_order_by_desc BOOLEAN, stk_order_by_group BOOLEAN, stk_show_code BOOLEAN, stk_show_tag BOOLEAN, stk_show_packs BOOLEAN, stk_show_subitems BOOLEAN, stk_print_codes BOOLEAN, stk_print_desc BOOLEAN, stk_print_unit_price BOOLEAN, stk_print_unit_of_measurement BOOLEAN, stk_cost_base BOOLEAN)",
                "CREATE TABLE [assets] (assetid INTEGER PRIMARY KEY, inactive BOOLEAN, codes VARCHAR(50), descript CHAR(70), quantity FLOAT(12,3), colour CHAR(10), serialno CHAR(40), modelno CHAR(40), location CHAR(20), custodian CHAR(20), types CHAR(20), accode CHAR(4), departmentid ITEGER, cost FLOAT(12,3), currentval FLOAT(12,3), depreciation FLOAT(12,3), dateacq CHAR(20), paidinfull BOOLEAN, notes CHAR(120), dates CHAR(20), times CHAR(5), statuss CHAR(10), del BOOLEAN, staffid INTEGER, picpath CHAR(120))",
                "CREATE TABLE [backup] (dates CHAR(20) , paths CHAR(120) , reminder BOOLEAN , days INTEGER )",
                "CREATE TABLE [budgets] (internal INTEGER, dates CHAR(20), codes CHAR(3), details CHAR(60), spread FLOAT(12,3), budgeted FLOAT(12,3), actual FLOAT(12,3), variance FLOAT(12,3), curcode CHAR(3))",
                "CREATE TABLE [cashbook] (internal INTEGER  PRIMARY KEY, dates CHAR(20), codes CHAR(4) , details CHAR(60) , reference CHAR(12) , curcode CHAR(3), paymetid INTEGER, debit FLOAT(12,3), credit FLOAT(12,3), balance  FLOAT(12,3)  )",
                "CREATE TABLE [categories] (categoryid INTEGER  PRIMARY KEY, category CHAR(12) )",
                "CREATE TABLE [clients] (clientid INTEGER  PRIMARY KEY, contype INTEGER , onlines BOOLEAN , names CHAR(40) , servername CHAR(120) , port CHAR(10) , username CHAR(40) , password CHAR(40) , paths VARCHAR(250) ,  addition CHAR(10) )",
                "CREATE TABLE [comms] (send_email BOOLEAN , send_email2 INTEGER , names INTEGER , saddress CHAR(10) , smttpserver CHAR(40) , smtpport INTEGER , usessl BOOLEAN , useauth BOOLEAN , username CHAR(20) , password CHAR(20) , est1 BOOLEAN , est2 BOOLEAN , est3 BOOLEAN , est4 BOOLEAN , est5 BOOLEAN , ecust1 BOOLEAN , ecust2 BOOLEAN , ecust3 BOOLEAN , ecust4 BOOLEAN , ecust5 BOOLEAN , send_sms BOOLEAN , send_sms2 INTEGER , names2 INTEGER , snumber CHAR(20) , cnumber CHAR(20) , mno CHAR(20) , smsdays INTEGER , sst1 BOOLEAN , sst2 BOOLEAN , sst3 BOOLEAN , sst4 BOOLEAN , sst5 BOOLEAN , eod CHAR(5) , noon CHAR(2) , scust1 BOOLEAN , scust2 BOOLEAN , scust3 BOOLEAN , scust4 BOOLEAN , scust5 BOOLEAN , opt1 CHAR(10) )",
                "CREATE TABLE [company] (name1 CHAR(40), name2 CHAR(40), location CHAR(80), address CHAR(80), country CHAR(30), phone CHAR(20), email CHAR(60), stations INTEGER, additions1 CHAR(60), additions2 CHAR(60), logo CHAR(120), log_file_date CHAR(20), letterhead CHAR(120), letter_file_date CHAR(20), cadmin CHAR(30), cpassword CHAR(30), comset BOOLEAN, idate CHAR(20), rdate CHAR(20), sdate CHAR(20))",
                "CREATE TABLE [credheader] (headerid INTEGER , dates CHAR(20) , curcode CHAR(3) , ctotal FLOAT(12,3) )",
                "CREATE TABLE [currencies] (codes CHAR(3) PRIMARY KEY, names CHAR(20) , rate FLOAT(12,3) , symbols CHAR(1) )",
                "CREATE TABLE [customers] (customerid INTEGER PRIMARY KEY, custname CHAR(40) , address CHAR(60) , phone CHAR(60) , country CHAR(30) , email CHAR(40) , contactper CHAR(20) , delivery CHAR(40) , note CHAR(80) , categoryid INTEGER , inactive BOOLEAN , comms BOOLEAN , dates CHAR(20) , credit FLOAT(12,3) , debit FLOAT(12,3) )",
                "CREATE TABLE [debheader] (headerid INTEGER , dates CHAR(20) , curcode CHAR(3) , dtotal FLOAT(12,3) )",
                "CREATE TABLE [departments] (departid INTEGER, departments CHAR(40), locationid INTEGER)",
                "CREATE TABLE [employees] (nationalid CHAR (30) DEFAULT NULL, names CHAR(50) DEFAULT NULL, surname CHAR(50) DEFAULT NULL, gender CHAR(1) , maritalstatus CHAR(1) , dob CHAR(20) , picpath CHAR(120) , address TEXT , citizenship CHAR(50) DEFAULT NULL, telephone CHAR(20) , mobile CHAR(20) , email CHAR(40) , nokname CHAR(30) , nokmobile CHAR(20) , worktype CHAR(30) , location CHAR(30) , department CHAR(20) DEFAULT NULL, position CHAR(30) DEFAULT NULL, reportto CHAR(30) , bank CHAR(30) , bankacc CHAR(30) , taxno CHAR(20) , nssa CHAR(20) , ewallet CHAR(20) , agency CHAR(20) , basicpay FLOAT(12, 3) , brate FLOAT(12, 3) , hrate FLOAT(12, 3) , orate FLOAT(12, 3) , wrate FLOAT(12, 3) , commission FLOAT(12, 3) , startdate CHAR(20) , enddate CHAR(20) , regdate CHAR(20) , notes CHAR(120) , dates CHAR(20) , employeeid INTEGER , staffid INTEGER )",
                "CREATE TABLE [enquiries] (enquiryid INTEGER , enquiry CHAR(70) , customerid INTEGER , dates CHAR(20) , times CHAR(5) , codes CHAR(40) , descript CHAR(70) , quantity FLOAT(12, 3) , opt1 CHAR(12) , staffid INTEGER )",
                "CREATE TABLE [errors] (code VARCHAR(40) , descript VARCHAR(50) , datetime CHAR(20) )",
                "CREATE TABLE [gdnheader] (headerid INTEGER , customerid INTEGER , desdate CHAR(20) , dates CHAR(20) , times CHAR(5) , ref CHAR (20) , terms CHAR(20) , salesper CHAR(20) , statuss CHAR(8) , ordtotal FLOAT(12, 3) , deltotal FLOAT(12, 3) , outtotal FLOAT(12, 3) , comments CHAR(240) , del BOOLEAN , staffid INTEGER )",
                "CREATE TABLE [gdntrans] (gdnno INTEGER , codes CHAR(20) , descript CHAR(70) , ordered FLOAT(12, 3) , delivered FLOAT(12, 3) , outstanding FLOAT(12, 3) )",
                "CREATE TABLE [genset] (curcode CHAR(10) , cursymbol CHAR(1) , curname CHAR(20), qdigits INTEGER, pdigits INTEGER, adigits INTEGER, timeformat CHAR(10), dateformat CHAR(10), stationeryrep CHAR(40), accperiodstart CHAR(20), accperiodend CHAR(20), commasep CHAR(3), themes CHAR(10), letterheadlogo CHAR(10) )",
                "CREATE TABLE [grnheader] (headerid INTEGER, supplierid INTEGER, recdate CHAR(20) , dates CHAR(20) , times CHAR(5) , ref CHAR (20) , terms CHAR(20) , salesper CHAR(20) , statuss CHAR(10) , ordtotal FLOAT(12, 3) , deltotal FLOAT(12, 3) , outtotal FLOAT(12, 3) , comments CHAR(240) , del BOOLEAN , staffid INTEGER )",
                "CREATE TABLE [grntrans] (grnno INTEGER , codes CHAR(20) , descript CHAR(70) , ordered FLOAT(12, 3) , delivered FLOAT(12, 3) , outstanding FLOAT(12, 3) )",
                "CREATE TABLE [groups] (inactive BOOLEAN , groupid INTEGER , descript CHAR(40) , picpath CHAR(120) , fontsizes CHAR(20) , colors INTEGER )",
                "CREATE TABLE [hardset] (use_pos_printer1 BOOLEAN, use_pos_printer2 BOOLEAN, pos_primet1 CHAR(40), pos_primet2 CHAR(40), port1 CHAR(4), port2 CHAR(4), pos_printer1 CHAR(40), pos_printer2 CHAR(40), pos_printer1_paper_size CHAR(40), pos_printer2_paper_size CHAR(40), condense1 BOOLEAN, condense2 BOOLEAN, cutter1 BOOLEAN, cutter2 BOOLEAN, model1 CHAR(20), model2 CHAR(20), cashdrawer1 CHAR(40), cashdrawer2 char(40), report_printer CHAR(40), report_printer_port CHAR(4), label_printer CHAR(40), label_printer_port CHAR(4), label_printer_paper_size CHAR(40),  dra_con_type CHAR(40), dra_con_seq CHAR(40), bar_con_type CHAR(20), bar_handshake CHAR(20), scale_enabled BOOLEAN, scale_name CHAR(40), scale_con_type CHAR(40), scale_com_port INTEGER, scale_max_speed INTEGER, scale_data_bits INTEGER, scale_parity INTEGER, scale_stop_bits CHAR(10), scale_handshake INTEGER, custdisplay CHAR(40), mode_enabled BOOLEAN,  mod_man_name CHAR(40), mod_connection CHAR(40),  mod_com_port INTEGER, mod_max_speed INTEGER, mod_data_bits INTEGER, mod_parity INTEGER, mod_stop_bits INTEGER, mod_handshake INTEGER, fiscal_device_enabled BOOLEAN,  fiscal_device_type CHAR(40),  fiscal_pos_primet CHAR(40), fiscal_pos_printer CHAR(40), fiscal_device_path CHAR(40) )",
                "CREATE TABLE [held] (stationid INTEGER , dates CHAR(20) , times CHAR(5) , ref INTEGER , total FLOAT(12, 3) , total2 FLOAT(12, 3) , statuss BOOLEAN , staffid INTEGER , pos CHAR(1) )",
                 "CREATE TABLE [inout] (ioid INTEGER , staffid INTEGER , din CHAR(20) , dout CHAR(20) , tin CHAR(5)  , tout CHAR(5) , station CHAR(40) )",
                "CREATE TABLE [invheader] (headerid INTEGER PRIMARY KEY, customerid INTEGER, custname CHAR(40) , address CHAR(50) , phone CHAR(25) , delivery CHAR(40) , dates CHAR(20) , times CHAR(5) , ref CHAR (20) , terms CHAR(20) , salesper CHAR(20) , duedate CHAR(20) , due FLOAT(12, 3) , statuss CHAR(8) , discount FLOAT(12, 3) , subtotal FLOAT(14, 3) , tax FLOAT(12, 3) , total FLOAT(14, 3) , total2 FLOAT(14, 3) , amtten FLOAT(14, 3) , amtten2 FLOAT(14, 3) , qtysold FLOAT(14, 3) , curcode CHAR(3) , curcode2 CHAR(3) , paymetid INTEGER , paymetid2 INTEGER , types CHAR(30) , del BOOLEAN , staffid INTEGER , stationid INTEGER )",
                "CREATE TABLE [invtrans] (invno INTEGER, codes CHAR(20) , descript CHAR(70) , qty FLOAT(12, 3) , sprice FLOAT(12, 3) , discount FLOAT(12, 3) , taxper FLOAT(12, 3) , amount   FLOAT(12, 3) )",
                "CREATE TABLE [jobs] (jobid INTEGER  PRIMARY KEY, customerid INTEGER , statuss CHAR(10) , dates CHAR(20) , times CHAR(5) , quoted BOOLEAN , invoiced BOOLEAN , paid BOOLEAN , assignedto CHAR(30) , partners CHAR(30) , workplace CHAR(20) , brand CHAR(40) , model CHAR(20) , serialno CHAR(20) , colour CHAR(20) , size CHAR(20) , inspector  CHAR(10) , problem CHAR(70) , resolution TEXT , notes TEXT)",
                "CREATE TABLE [linvoices] (headerid INTEGER  PRIMARY KEY, employeeid INTEGER , loantypeid INTEGER , dates CHAR(20) , times CHAR(5) , ref CHAR (20) , duedate CHAR(20) , due FLOAT(12, 3) , statuss CHAR(10) , subtotal FLOAT(12, 3) , tax FLOAT(12, 3) , total FLOAT(0, 0) , curcode CHAR(3) , paymetid INTEGER , del BOOLEAN , staffid INTEGER )",
                "CREATE TABLE [loantypes] (loantypeid INTEGER  PRIMARY KEY, descript CHAR(30) , interest FLOAT(12, 3) , period CHAR(12) , category CHAR(10) )",
                "CREATE TABLE [locations] (locationid INTEGER , location CHAR(60) )",
                "CREATE TABLE [lpaymade] (paymentno INTEGER , dates CHAR(20) , times CHAR(5) , curcode CHAR(10) , paymetid INTEGER , paid FLOAT(12, 3) , balance FLOAT(12, 3) , paidfor INTEGER , refno CHAR(12) , del BOOLEAN , employeeid INTEGER , staffid INTEGER )",
                "CREATE TABLE [messagein] (id INTEGER  PRIMARY KEY, sender VARCHAR(30) DEFAULT NULL, receiver VARCHAR(30) DEFAULT NULL, msg VARCHAR(160) DEFAULT NULL, senttime VARCHAR(100) DEFAULT NULL, receivedtime VARCHAR(100) DEFAULT NULL, operator VARCHAR(30)  DEFAULT NULL, msgtype VARCHAR(30) DEFAULT NULL, ref VARCHAR (30) DEFAULT NULL)",
                "CREATE TABLE [messageout] (id INTEGER , sender VARCHAR(30) DEFAULT NULL, receiver VARCHAR(30) DEFAULT NULL, msg VARCHAR(160) DEFAULT NULL, senttime VARCHAR(100) DEFAULT NULL, receivedtime VARCHAR(100) DEFAULT NULL, operator VARCHAR(30) DEFAULT NULL, msgtype VARCHAR(30) DEFAULT NULL, ref VARCHAR (30) DEFAULT NULL, statuss VARCHAR(30) DEFAULT NULL, errormsg VARCHAR(250) DEFAULT NULL)",
                "CREATE TABLE [ordheader] (headerid INTEGER , supplierid INTEGER , suppname CHAR(40) , address CHAR(50) , phone CHAR(24) , delivery CHAR(40) , dates CHAR(20) , times CHAR(5) , ref CHAR (20) , terms CHAR(20) , salesper CHAR(20) , subtotal FLOAT(12, 3) , tax FLOAT(12, 3) , total FLOAT(14, 3) , curcode CHAR(3) , paymetid INTEGER , staffid INTEGER )",
                "CREATE TABLE [ordtrans] (ordno INTEGER , codes CHAR(20) , descript CHAR(70) , qty FLOAT(12, 3) , cost FLOAT(12, 3) , discount FLOAT(12, 3) , taxper FLOAT(12, 3) , amount FLOAT(12, 3) )",
                "CREATE TABLE [paymade] (paymentno CHAR (12) , dates CHAR(20) , times CHAR(10) , del BOOLEAN , curcode CHAR(3) , curcode2 CHAR(3) , paymetid INTEGER , paymetid2 INTEGER , paid FLOAT(12, 3) , paid2 FLOAT(12, 3) , balance FLOAT(12, 3) , paidfor INTEGER , payername CHAR(20) , refno CHAR(20) , supplierid INTEGER , staffid INTEGER )",
                "CREATE TABLE [paymet] (paymetid INTEGER PRIMARY KEY, paymet CHAR(20) , percentage FLOAT(12, 3) , onlines BOOLEAN , mercode CHAR(20) , host CHAR(40) , curcode CHAR(3) )",
                "CREATE TABLE [payroll] (payrollid INTEGER , employeeid INTEGER , staffid INTEGER , types CHAR(12) , dates CHAR(20) , times CHAR(5) , startdate CHAR(20) , enddate CHAR(20) , paydate CHAR(20) , hoursb FLOAT(12, 3) , hoursh FLOAT(12, 3) , hourso FLOAT(12, 3) , hoursw FLOAT(12, 3) , hourst FLOAT(12, 3) , brate FLOAT(12, 3) , hrate FLOAT(12, 3) , orate FLOAT(12, 3) , wrate FLOAT(12, 3) , trate FLOAT(12, 3) , basicpay FLOAT(12, 3) , allowances FLOAT(12, 3) , adjustments FLOAT(12, 3) , commission FLOAT(12, 3) , bonus FLOAT(12, 3) , totalearn FLOAT(12, 3) , paye FLOAT(12, 3) , life FLOAT(12, 3) , medical FLOAT(12, 3) , nssa FLOAT(12, 3) , necc  FLOAT(12, 3) , loan FLOAT(12, 3) , aidslevy FLOAT(12, 3) , pension FLOAT(12, 3) , miscellaneous FLOAT(12, 3) , totalded FLOAT(12, 3) , holidasys FLOAT(12, 3) , sickdays FLOAT(12, 3) , curcode CHAR(3) , paymetid INTEGER , netpay FLOAT(12, 3) )",
                "CREATE TABLE [posinvheader] (headerid INTEGER , customerid INTEGER , custname CHAR(40) , address CHAR(50) , phone CHAR(25) , delivery CHAR(40) , dates CHAR(20) , times CHAR(5) , ref CHAR (20) , terms CHAR(20) , salesper CHAR(20) , duedate CHAR(20) , due FLOAT(12, 3) , statuss CHAR(8) , discount FLOAT(12, 3) , subtotal FLOAT(14, 3) , tax FLOAT(12, 3) , total FLOAT(14, 3) , total2 FLOAT(14, 3) , amtten FLOAT(14, 3) , amtten2 FLOAT(14, 3) , qtysold FLOAT(14, 3) , curcode CHAR(3) , curcode2 CHAR(3) , paymetid INTEGER , paymetid2 INTEGER , types CHAR(30) , del BOOLEAN , staffid INTEGER , stationid INTEGER )",
                "CREATE TABLE [posinvtrans] (invno INTEGER  PRIMARY KEY, codes CHAR(20) , descript CHAR(70) , qty FLOAT(12, 3) , sprice FLOAT(12, 3) , discount FLOAT(12, 3) , taxper FLOAT(12, 3) , amount   FLOAT(12, 3) )",
                "CREATE TABLE [posquoheader] (headerid INTEGER PRIMARY KEY, customerid INTEGER , custname CHAR(40) , address CHAR(50) , phone CHAR(24) , delivery CHAR(40) , dates CHAR(20) , times CHAR(8) , ref CHAR (20) , terms CHAR(20) , salesper CHAR(20) , statuss CHAR(8) , discount FLOAT(12, 3) , subtotal FLOAT(14, 3) , tax FLOAT(14, 3) , total FLOAT(14, 3) , paymetid INTEGER , curcode CHAR(3) , del BOOLEAN , staffid INTEGER , stationid INTEGER )",
                "CREATE TABLE [posquotrans] (quono INTEGER , codes CHAR(20) , descript CHAR(70) , qty FLOAT(12, 3) , sprice FLOAT(14, 3) , discount FLOAT(14, 3) , taxper FLOAT(14, 3) , amount FLOAT(14, 3) )",
                "CREATE TABLE [products] (codes CHAR (20) , names CHAR(50) , ver CHAR(10) , category  CHAR(40) , company CHAR(60) , address CHAR(80) , city CHAR(20) , country CHAR(40) , telephone CHAR(30) , email CHAR(30) , website CHAR(20) , notes CHAR(80) )",
                "CREATE TABLE [purheader] (headerid INTEGER PRIMARY KEY, supplierid INTEGER , suppname CHAR (40) , address CHAR (50) , phone CHAR (24) , delivery CHAR (40) , dates CHAR(20) , times CHAR (5) , ref CHAR (20) , terms CHAR (20) , salesper CHAR (20) , duedate CHAR(20) , due FLOAT (12,3) , statuss CHAR (8) , subtotal FLOAT (12, 3) , tax FLOAT (12, 3) , total FLOAT (12, 3) , total2 FLOAT (12, 3) , qtypur FLOAT (12, 3) , curcode CHAR (3) , curcode2 CHAR (3) , paymetid INTEGER , paymetid2 INTEGER , types CHAR (30) , del BOOLEAN , staffid INTEGER , stationid INTEGER )",
                 "CREATE TABLE [purtrans] (purno INTEGER , codes CHAR (20) , descript CHAR (70) , qty FLOAT (12, 3) , cost FLOAT (12, 3) , discount FLOAT (12, 3) , taxper FLOAT (12, 3) , amount FLOAT (12, 3) )",
                "CREATE TABLE [quoheader] (headerid INTEGER , customerid INTEGER , custname CHAR (40) , address CHAR (50) , phone CHAR (24) , delivery CHAR (40) , dates CHAR(20) , times CHAR (8) , ref CHAR (20) , terms CHAR (20) , salesper CHAR (20) , statuss CHAR (8) , discount   FLOAT (12, 3) , subtotal FLOAT (14, 3) , tax FLOAT (14, 3) , total FLOAT (14, 3) , paymetid INTEGER , curcode CHAR (3) , del BOOLEAN , staffid INTEGER , stationid  INTEGER )",
                 "CREATE TABLE [quotrans] (quono INTEGER , codes CHAR (20) , descript CHAR (70) , qty FLOAT (12, 3) , sprice FLOAT (14, 3) , discount FLOAT (14, 3) , taxper FLOAT (14, 3) , amount FLOAT (14, 3) )",
                 "CREATE TABLE [recpay] (paymentno CHAR (12) , dates CHAR(20) , times CHAR (10) , del BOOLEAN , curcode CHAR (3) , curcode2 CHAR (3) , paymetid INTEGER , paymetid2 INTEGER , paid FLOAT (14, 3) , paid2 FLOAT (14, 3) , balance FLOAT (14, 3) , paidfor INTEGER , payername CHAR (20) , refno CHAR (20) ,    rates      FLOAT (14, 3) , customerid INTEGER , staffid INTEGER , opt1 CHAR (10) , opt2 INTEGER , opt3 FLOAT (14, 3) )",
                "CREATE TABLE [reg] (prdid CHAR (42), prdkey CHAR (42), act INTEGER, doc CHAR (20), comset BOOLEAN)",
                "CREATE TABLE [regjobs] (jobno INTEGER , customerid INTEGER , statuss CHAR (10) , dates CHAR(20) , times CHAR (5) nOT NULL, notes TEXT )",
                "CREATE TABLE [remotes] (cservice INTEGER , online BOOLEAN , servername VARCHAR (120) , port VARCHAR (10) , database VARCHAR (80)  , username VARCHAR (40) , password VARCHAR (20) , addition1 CHAR (20) , addition2 CHAR (20) , addition3 INTEGER )",
                "CREATE TABLE [responses] (tid INTEGER , codes INTEGER , descript CHAR (70) , datetimes CHAR(20) , successful BOOLEAN )",
                "CREATE TABLE [staff] (inactive BOOLEAN, staffid INTEGER PRIMARY KEY, names CHAR (20), address CHAR (60), mobile CHAR (15), email CHAR (20), passwords VARCHAR (20), slevel CHAR (15), us1 BOOLEAN, us2 BOOLEAN, us3 BOOLEAN, us4 BOOLEAN, us5 BOOLEAN, us6 BOOLEAN, us7 BOOLEAN, us8 BOOLEAN, us9 BOOLEAN, us10 BOOLEAN, us11 BOOLEAN, us12 BOOLEAN, us13 BOOLEAN, us14 BOOLEAN, us15 BOOLEAN, us16 BOOLEAN, us17 BOOLEAN, us18 BOOLEAN, us19 BOOLEAN, us20 BOOLEAN, p1 BOOLEAN, p2 BOOLEAN, p3 BOOLEAN, p4 BOOLEAN, p5 BOOLEAN, p6 BOOLEAN, r1 BOOLEAN, r2 BOOLEAN, r3 BOOLEAN, r4 BOOLEAN, r5 BOOLEAN, r6 BOOLEAN)",
                "CREATE TABLE [stations] (stationid INTEGER , names CHAR (80) , pos_printer1 CHAR (40)  , pos_printer2 CHAR (40)  , rep_printer1 CHAR (40)  , rep_printer2 CHAR (40)  , lbl_printer1 CHAR (40) , lbl_printer2 CHAR (40) , paths CHAR (120) )",
                "CREATE TABLE [stock] (stksid INTEGER PRIMARY KEY, inactive BOOLEAN, codes CHAR (20), descript CHAR (70), sprice FLOAT (12, 3), special FLOAT (12, 3), minimum FLOAT (12, 3), reorderqty FLOAT (12, 3), smqty FLOAT (12, 3), taxcode CHAR (3), expiry CHAR(20), locationid INTEGER, tags CHAR (20), packs BOOLEAN, types CHAR (20), groupid INTEGER, subitemof CHAR (20), units FLOAT (12, 3), quantity FLOAT (12, 3), cost FLOAT (12, 3), wac FLOAT (12, 3), lastsold CHAR(20), lastpur CHAR(20), notes CHAR (80), picpath CHAR (120), comms BOOLEAN, uploads BOOLEAN, row CHAR (3), shelf CHAR (3), bin INTEGER, days INTEGER, web BOOLEAN, nodisc BOOLEAN, supplierid INTEGER, onorder FLOAT (12, 3), lastorder FLOAT (12, 3), backorder FLOAT (12, 3), saleacc FLOAT (12, 3), puracc FLOAT (12, 3), onlaybuy FLOAT (12, 3), uploadedon CHAR (20) )",
                "CREATE TABLE [stockhist] (stksid INTEGER , dates CHAR(20) , detailss CHAR (30) , changes FLOAT (14, 3) , onhand FLOAT (14, 3) )",
                "CREATE TABLE [suppliers] (supplierid INTEGER , suppname CHAR (40) , address CHAR (60) , country CHAR (20) , phone CHAR (40) , email CHAR (100) , contactper CHAR (50) , delivery CHAR (40) , note CHAR (80) , categoryid INTEGER , inactive BOOLEAN , comms BOOLEAN , dates CHAR(20) , credit FLOAT(12,3) , debit FLOAT(12,3) )",
                 "CREATE TABLE [tax] (codes CHAR (3) , details CHAR (20) , rate FLOAT (14, 3) )",
                 "CREATE TABLE [tinvheader] (headerid INTEGER , customerid INTEGER , custname CHAR (40) , address CHAR (50) , phone CHAR (25) , delivery CHAR (40) , dates CHAR(20) , times CHAR (8) , ref CHAR (20) , terms CHAR (20) , salesper CHAR (20) , duedate CHAR(20) , due FLOAT (14, 3) , statuss CHAR (8) , discount FLOAT (14, 3) , subtotal FLOAT (14, 3) , tax FLOAT (14, 3) , total FLOAT (14, 3) , total2 FLOAT (14, 3) , amtten FLOAT (14, 3) , amtten2 FLOAT (14, 3) , qtysold FLOAT (14, 3) , paymetid INTEGER , paymetid2 INTEGER , curcode CHAR (3) , curcode2 CHAR (3) , types CHAR (30) , del BOOLEAN , staffid INTEGER , stationid INTEGER )",
                "CREATE TABLE [tips] (internals INTEGER, tip VARCHAR (240) )",
                "CREATE TABLE [transheader] (headerid INTEGER , types CHAR (12) , dates CHAR(20) , reference CHAR (30) , fromlocation CHAR (30) , tolocation CHAR (30) , staffid INTEGER )",
                 "CREATE TABLE [transtrans] (transno INTEGER , codes CHAR (20) , descript CHAR (70) , onhand FLOAT (14, 3) , transfered FLOAT (14, 3) , variance FLOAT (14, 3) )",
                
                //INSERT OPERATIONS START HERE
                "INSERT INTO [accounts] ([inactive], [codes], [names], [category], [initial]) VALUES (0, 'I1', 'Sales', 'INCOME', 'I')",
                "INSERT INTO [company] ([name1], [name2]) VALUES ('', '')",
                "INSERT INTO [staff] ([inactive], [staffid], [names], [passwords], [slevel], [p1], [p2], [p3], [p4], [p5], [p6], [r1], [r2], [r3], [r4], [r5], [r6]) VALUES (0, 1, 'Administrator', '0dhrou', 'Administrator', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)",
                "INSERT INTO [appset] ([pos_inc_tax], [pos_multi_cur], [pur_inc_tax], [pur_multi_cur], [stk_des_lookup], [stk_blk_sale], [stk_order_by_desc], [stk_show_code]) VALUES (1, 0, 0, 1, 1, 0, 1, 0)",
                "INSERT INTO [currencies] ([codes], [names], [rate], [symbols]) VALUES ('USD', 'United States Dollar', 1.00,'$' )",
                "INSERT INTO [currencies] ([codes], [names], [rate], [symbols]) VALUES ('ZWG', 'Zimbabwean Dollar', 14.00,'$' )",
                "INSERT INTO [genset] ([curcode], [cursymbol], [curname], [qdigits], [pdigits], [adigits], [timeformat], [dateformat], [stationeryrep], [accperiodstart], [accperiodend], [commasep], [themes], [letterheadlogo]) VALUES ('USD', '$', 'United States Dollar', '1', '2', '2', 'h.mm.tt', 'dd.MM.yyyy', '', '','', 'Yes', 'Light', 'Neither Letterhead nor Logo' )",
                "INSERT INTO [hardset] ([use_pos_printer1], [use_pos_printer2], [port1], [port2], [pos_printer1], [pos_printer2], [condense1], [condense2]) VALUES (0,0,'Bluetooth','USB','58mm','80mm',0,0)",
                 "INSERT INTO [paymet] (paymetid, paymet, percentage, onlines, mercode, host, curcode) VALUES (1, 'Cash', 0.000, 0, '', '', 'USD' )",
                "INSERT INTO [products] ([codes], [names], [ver], [category], [company], [address], [city], [country], [telephone], [email], [website], [notes]) VALUES ('POS06', 'Privora Point Of Sale', '2.4.5', 'RETAIL', 'Melvetor', '1 Example Street', 'Example City', 'Zimbabwe', '+000 000 000 000', 'support@pos-vendor.example', 'www.pos-vendor.example', 'Copyright (c) 2026 Melvetor Private Limited. All rights reserved.')",
                "INSERT INTO [tax] ([codes], [details], [rate]) VALUES ('E', 'Exempt', 0.000)",
                "INSERT INTO [tax] ([codes], [details], [rate]) VALUES ('V', 'VAT', 15.000)",
                "INSERT INTO [tax] ([codes], [details], [rate]) VALUES ('X', 'Export', 10.000)",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (1, 'To view the current Privora version. Go to SETTINGS > Click or Tap last menu option - About Privora.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (2, 'To view Help Documentation on Privora. Click or Tap the ? icon positioned on the title bar.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (3, 'To add more Privora users. Go to MAIN MENU > SETTINGS > USERS. Click or Tap Add button. Fill in the user details and Click or Tap Save Button.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (4, 'To add a new stock item to the Stocklist. Go to MAIN MENU > STOCK. Click or Tap the ADD button right at the bottom.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (5, 'To add stock item quantities. Go to MAIN MENU > PURCHASES. Click or Tap the search icon to locate an item')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (6, 'To adjust stock quantites. Go to STOCK > ADJUST.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (7, 'To start selling. Go to MAIN MENU > POINT OF SALE. Click or Tap the Search icon to locate stock item.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (8, 'To delete or void a transaction. Click or Tap Transaction List Icon. Select Transaction to Delete.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (9, 'To view the end of day POS Summary Totals Report. Go to MAIN MENU > REPORTS > POINT OF SALE.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (10, 'To view the end of day POS Detailed Report. Go to MAIN MENU > REPORTS > POINT OF SALE.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (11, 'To view the Purchases Total Summary Report. Go to MAIN MENU > REPORTS > PURCHASES.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (12, 'To view the Stock Value Report. Go to MAIN MENU > REPORTS > STOCK.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (13, 'To view the Stock Movement Report. Go to MAIN MENU > REPORTS > STOCK.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (14, 'To import either customer list or stocklist. Go to UTILITIES > IMPORT.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (15, 'To export either customer list or stocklist. Go to UTILITIES > EXPORT.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (16, 'To destroy your entire data list. Go to UTILITIES > DESTROY.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (17, 'To change the base currency. Go to SETTINGS > GENERAL. Under Preferences section, select Currency Code.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (18, 'To allow Multi Currency Payments when selling. Go to SETTINGS > APPLICATION > POS. Enable the option Allow Multi Currency Payments.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (19, 'To allow Multi Currency Payments when purchasing. Go to SETTINGS > APPLICATION > Purchases. Enable the relevant option.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (20, 'To always search stock items using description.  Go to SETTINGS > APPLICATION > Stock. Enable the option - Search item using description')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (21, 'To block a sale if stock quantity is insufficient. Go to SETTINGS > APPLICATION > Stock. Enable the relevant option.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (22, 'To disable Stock Control. Go to SETTINGS > APPLICATION. Disable the required option.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (23, 'To add, modify or delete a Currency. Go to SETTINGS > FINANCE > Currencies.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (24, 'To add, modify or delete a Payment Method. Go to SETTINGS > FINANCE > Payments.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (25, 'To add, modify or delete tax bands. Go to SETTINGS > FINANCE > Payments.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (26, 'To add a receipt or report printer. Go to SETTINGS > HARDWARE > Printers.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (27, 'To automatically upload the sales data for remote access. Go to SETTINGS > CLOUD SERVICES.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (28, 'To send an email to Privora Support Team visit. Go to SETTINGS > About Privora. Tap or touch the email address')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (29, 'To stay updated with Privora current affairs. Go to SETTINGS > About Privora. Hit the link below')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (30, 'To upgrade the current version. Contact Privora Support and find out if the installed version is upgreadable. Go to SETTINGS > About Privora.')",
                "INSERT INTO [tips] ([internals], [tip]) VALUES (31, 'To upgrade the current version. Contact Privora Support and find out if the installed version is upgreadable. Go to SETTINGS > About Privora.')" };


                // A single open covers every statement in the loop. That avoids reopening the file
                // for each of the more than one hundred commands.
                conn.Open();

                // Each statement executes on its own, with no surrounding transaction. If one
                // throws, the rows and tables already created stay in the temporary file.
                foreach (string s in statements)
                {
                    // Each statement gets its own command object from the open connection.
                    SqliteCommand myCommand = conn.CreateCommand();
                    // Every statement is a complete literal with no parameters, so nothing is
                    // bound to the command. The declared types are read through SQLite type
                    // affinity rather than enforced. CHAR and VARCHAR columns get TEXT affinity,
                    // FLOAT columns get REAL, and BOOLEAN columns get NUMERIC. Length limits such
                    // as CHAR(4) are not enforced either. A column declared INTEGER PRIMARY KEY
                    // becomes the rowid, so an insert that leaves it out is given the next number
                    // automatically.
                    myCommand.CommandText = s;
                    // ExecuteNonQuery is used because none of these statements return rows. Its
                    // affected-row count is not checked.
                    myCommand.ExecuteNonQuery();
                }

                // Closing and renaming happen only when every statement succeeded. An exception
                // from the loop leaves these lines unreached.
                conn.Close();
                // The file is moved only after the connection has closed, so no open handle holds
                // the temporary file while it is renamed. Once the file carries the real name, the
                // File.Exists check sends every later call straight to the return. File.Move
                // throws if a file already exists at dbPath, for example one created between the
                // existence check and this line. In that case the temporary file stays where it
                // is.
                File.Move(tmpPath, dbPath);
            }

            // The path is returned whether or not the tables were built on this call.
            return dbPath;

        }
    }
}
