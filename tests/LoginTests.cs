/*
 * Covers logging in: the password checks, the main screen's title, tip and menu for the
 * administrator and for a limited user, and that each main menu item opens its screen.
 */
using System;
using Android.App;
using Xunit;

namespace Privora.Tests
{
	public class LoginTests
	{
		[Fact]
		public void LogInChecksThePasswordAndOpensTheMainScreen ()
		{
			Phone.Start ();
			Device.Tap ("buttonLogin");
			Assert.Equal ("Toast: Please Enter password", Phone.LastMessage);
			Device.Type ("editPassword", "wrong");
			Device.Tap ("buttonLogin");
			// A wrong password also clears the password field.
			Assert.Equal ("Toast: Incorrect Password.Please try again.", Phone.LastMessage);
			Assert.Equal ("", Phone.Text ("editPassword"));

			Device.Type ("editPassword", "admin");
			Device.Tap ("buttonLogin");
			var main = Assert.IsType<MainActivity> (Device.Current);
			Assert.Equal ("Privora POS - Administrator", main.Title);
			// The tip shown is the tips row whose internals equals today's day of the month.
			Assert.Equal (Phone.Scalar ($"SELECT tip FROM tips WHERE internals = {DateTime.Now.Day}"), Phone.Text ("MtextView2"));
			Assert.Equal (new[] { "action_possale", "action_customer", "action_purchases", "action_supplier", "action_stock", "action_reports", "action_settings", "action_utils", "action_setts" }, Phone.MenuIds ());
			// For the seeded administrator the twelve-character flag string is all 1s.
			Assert.Equal ("111111111111", Globals.gMenuno);

			// Login is NoHistory: Back from the main screen closes the app.
			Device.Back ();
			Assert.Null (Device.Current);
		}

		[Fact]
		public void OtherUsersGetTheBasicMenuAndReportsOfTheirPermissions ()
		{
			Phone.Start ();
			// The password is stored encoded as the app stores it, so typing the plain "ann1" logs
			// in. The flags p1 to p3 and r1 to r3 are 1,1,0,1,0,0.
			Phone.Execute ($"INSERT INTO staff (staffid, names, passwords, slevel, p1, p2, p3, r1, r2, r3) VALUES (2, 'Ann', '{Company.Encode ("ann1")}', 'User', 1, 1, 0, 1, 0, 0)");
			Device.Type ("editPassword", "ann1");
			Device.Tap ("buttonLogin");
			Assert.Equal ("Privora POS - Ann", Device.Current.Title);
			// Compared with the administrator, the stock, utilities and system settings items are
			// missing.
			Assert.Equal (new[] { "action_possale", "action_customer", "action_purchases", "action_supplier", "action_reports", "action_settings" }, Phone.MenuIds ());

			Device.Menu ("action_reports");
			// The reports screen offers one item, matching r1 as the only report flag set.
			Assert.Equal (new[] { "action_possale" }, Phone.MenuIds ());
		}

		[Fact]
		public void MainMenuItemsAndTheTipOpenTheirScreens ()
		{
			Phone.LogIn ();
			var screens = new (string, Type)[] {
				("action_possale", typeof (POSActivity)), ("action_customer", typeof (CustlistActivity)),
				("action_purchases", typeof (PurchaseActivity)), ("action_supplier", typeof (SupplistActivity)),
				("action_stock", typeof (StocklistActivity)), ("action_reports", typeof (ReportsActivity)),
				("action_settings", typeof (WebsiteActivity)), ("action_utils", typeof (UtilitiesActivity)),
				("action_setts", typeof (SettingsActivity)),
			};
			// Back after each item must return to the main screen, so the next item starts from
			// the same place.
			foreach (var (item, screen) in screens) {
				Device.Menu (item);
				Assert.IsType (screen, Device.Current);
				Device.Back ();
				Assert.IsType<MainActivity> (Device.Current);
			}
			// Tapping the tip text opens the sale screen.
			Device.Tap ("MtextView2");
			Assert.IsType<POSActivity> (Device.Current);
		}
	}
}
