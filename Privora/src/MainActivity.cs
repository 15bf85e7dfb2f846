/*
 * Home screen shown after login. OnCreate takes the tip, staff ID, staff name and menu string from
 * the intent, shows the name in the toolbar title and the tip in a text view, and keeps the menu
 * string's first three digits. OnCreateOptionsMenu uses those digits and the staff ID to choose
 * one of sixteen menu resources. OnOptionsItemSelected starts the activity linked to each menu
 * item.
 */
using System;
using System.Net.WebSockets;
using Android.App;
using AndroidX.AppCompat.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Xamarin.Essentials;
using Java.Net;
using Android.Content;
using AndroidX.Fragment.App;
using Java.Sql;
using Mono.Data.Sqlite;
using static Xamarin.Essentials.Permissions;
using Console = System.Console;
using Connectivity = Xamarin.Essentials.Connectivity;
using Toolbar = Android.Widget.Toolbar;

namespace Privora
{
	[Activity]
	public class MainActivity : Activity
	{
		string menuno;
		string pmenu;
		string sID;
		string dbPath = Connection.GetDbPath();

		/// <summary>
		/// Chooses the sale screen: 1 opens POS2Activity, and any other value opens POSActivity.
		/// </summary>
		private int pos_skip_qty = 0;
		
		
		private Toolbar toolbar;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.activity_main);
			
			var tip = Intent.GetStringExtra("tip");
			sID = Intent.GetStringExtra("sID");
			var staffName = Intent.GetStringExtra("sName");
			// menuno is the string built in LoginActivity from the p1 to p6 and r1 to r6 flags.
			menuno = Intent.GetStringExtra("menuno");

			toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
			SetActionBar(toolbar);
			ActionBar.Title = "Privora POS - " + staffName;
			
			var tipTitle = FindViewById<TextView>(Resource.Id.MtextView1);
			var tipText = FindViewById<TextView>(Resource.Id.MtextView2);

			tipTitle.Text = "Quick Tip";
			tipText.Text = tip;
			
			// Tapping the tip text opens the point-of-sale screen directly.
			tipText.Click += TextView2_Click;
			
			// The first three characters are p1 to p3, for example "101" from "101000110000";
			// without a menu string pmenu stays null.
			if (!string.IsNullOrEmpty(menuno)) 
				pmenu = menuno.Substring(0, 3);
		}

		void TextView2_Click(object sender, EventArgs e)
		{
			StartActivity(new Intent(Android.App.Application.Context, typeof(POSActivity)));
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
            // Staff ID 1 gets the toplevel menus and every other ID gets the basic ones; sID must
            // parse as a number, or Convert throws.
            if (Convert.ToInt16(sID) == 1)
            {
                // The three digits act as a binary-looking key from "000" to "111" for eight
                // variants; a null or other value inflates no menu.
                switch (pmenu)
                {
                    case "000":
                        MenuInflater.Inflate(Resource.Menu.toplevel0_menu, menu);
                        break;
                    case "001":
                        MenuInflater.Inflate(Resource.Menu.toplevel1_menu, menu);
                        break;
                    case "010":
                        MenuInflater.Inflate(Resource.Menu.toplevel2_menu, menu);
                        break;
                    case "011":
                        MenuInflater.Inflate(Resource.Menu.toplevel3_menu, menu);
                        break;
                    case "100":
                        MenuInflater.Inflate(Resource.Menu.toplevel4_menu, menu);
                        break;
                    case "101":
                        MenuInflater.Inflate(Resource.Menu.toplevel5_menu, menu);
                        break;
                    case "110":
                        MenuInflater.Inflate(Resource.Menu.toplevel6_menu, menu);
                        break;
                    case "111":
                        MenuInflater.Inflate(Resource.Menu.toplevel7_menu, menu);
                        break;
                }
            }
            else
            {
                switch (pmenu)
                {
                    case "000":
                        MenuInflater.Inflate(Resource.Menu.basic0_menu, menu);
                        break;
                    case "001":
                        MenuInflater.Inflate(Resource.Menu.basic1_menu, menu);
                        break;
                    case "010":
                        MenuInflater.Inflate(Resource.Menu.basic2_menu, menu);
                        break;
                    case "011":
                        MenuInflater.Inflate(Resource.Menu.basic3_menu, menu);
                        break;
                    case "100":
                        MenuInflater.Inflate(Resource.Menu.basic4_menu, menu);
                        break;
                    case "101":
                        MenuInflater.Inflate(Resource.Menu.basic5_menu, menu);
                        break;
                    case "110":
                        MenuInflater.Inflate(Resource.Menu.basic6_menu, menu);
                        break;
                    case "111":
                        MenuInflater.Inflate(Resource.Menu.basic7_menu, menu);
                        break;
                }
            }
            // The base call decides the return value even when nothing was inflated.
            return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Item IDs not listed here fall through to the base handler.
			switch (item.ItemId)
			{
				case Resource.Id.action_settings:
					StartActivity(new Intent(Android.App.Application.Context, typeof(WebsiteActivity)));
					break;
				
				case Resource.Id.action_possale:
					if (pos_skip_qty == 1)
						StartActivity(new Intent(Android.App.Application.Context, typeof(POS2Activity)));
					else	
						StartActivity(new Intent(Android.App.Application.Context, typeof(POSActivity)));
					break;
				case Resource.Id.action_customer:
					StartActivity(new Intent(Android.App.Application.Context, typeof(CustlistActivity)));
					break;
				case Resource.Id.action_purchases:
					StartActivity(new Intent(Android.App.Application.Context, typeof(PurchaseActivity)));
					break;
				case Resource.Id.action_supplier:
					StartActivity(new Intent(Android.App.Application.Context, typeof(SupplistActivity)));
					break;
				case Resource.Id.action_stock:
					StartActivity(new Intent(Android.App.Application.Context, typeof(StocklistActivity)));
					break;
				case Resource.Id.action_reports:
					StartActivity(new Intent(Android.App.Application.Context, typeof(ReportsActivity)));
					break;
				case Resource.Id.action_utils:
					StartActivity(new Intent(Android.App.Application.Context, typeof(UtilitiesActivity)));
					break;
				case Resource.Id.action_setts:
					StartActivity(new Intent(Android.App.Application.Context, typeof(SettingsActivity)));
					break;
			}
			return base.OnOptionsItemSelected(item);
		}
	}
}
