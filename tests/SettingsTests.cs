/*
 * Checks the settings screens against the database they load from and save to: general (company
 * and currency), application switches, currencies, users with their permission flags and the limit
 * of three administrators, and About. Most tests change rows right after Phone.Start, then open a
 * screen through OpenSettings and read or save its views.
 */
using Android.App;
using Xunit;

namespace Privora.Tests
{
	public class SettingsTests
	{
		/// <summary>
		/// LogIn reuses the login screen left by Phone.Start, so rows changed after Start survive
		/// into the screen.
		/// </summary>
		static void OpenSettings (string item)
		{
			Phone.LogIn ();
			Device.Menu ("action_setts");
			Device.Menu (item);
		}

		[Fact]
		public void GeneralSettingsLoadAndSaveCompanyAndCurrencyKeepingTheDigits ()
		{
			Phone.Start ();
			Phone.Execute ("UPDATE company SET name2 = 'Acme Hardware', address = '1 Main Road'");
			OpenSettings ("action_genset");
			Assert.Equal ("Acme Hardware", Phone.Text ("textView11"));
			Assert.Equal ("1 Main Road", Phone.Text ("editText1"));
			// The currency is shown by its name.
			Assert.Equal ("United States Dollar", Phone.Text ("textView42"));

			Device.Type ("editText2", "Zimbabwe");
			// Index 1 selects the second currency, stored as ZWG.
			Device.Select ("spinner1", 1);
			Device.Tap ("button2");
			Assert.IsType<SettingsActivity> (Device.Current);
			Assert.Equal ("Zimbabwe", Phone.Scalar ("SELECT country FROM company"));
			Assert.Equal ("ZWG", Phone.Scalar ("SELECT curcode FROM genset"));
			// Saving leaves the stored digit settings as they were.
			Assert.Equal ("1|2|2", Phone.Scalar ("SELECT qdigits || '|' || pdigits || '|' || adigits FROM genset"));
		}

		static bool Checked (string id) => ((Android.Widget.Switch) Device.Find (id)).Checked;

		[Fact]
		public void ApplicationSettingsLoadAndSave ()
		{
			Phone.Start ();
			// Set before the screen opens, so the switches show them.
			Phone.Execute ("UPDATE appset SET pos_skip_disc = 0, pos_amount_qty = 1");
			OpenSettings ("action_appset");
			Assert.True (Checked ("switch34"));
			Assert.False (Checked ("switch1"));
			Assert.False (Checked ("switch4"));
			Assert.True (Checked ("switch6"));
			// Each tap toggles its switch before saving with button1.
			Device.Tap ("switch1");
			Device.Tap ("switch9");
			Device.Tap ("button1");
			Assert.IsType<SettingsActivity> (Device.Current);
			// The stored flags must show both the values set above and the two switches toggled
			// here.
			Assert.Equal ("1|1|0|1|1|0|1", Phone.Scalar ("SELECT pos_enb_cust || '|' || stk_order_by_desc || '|' || pos_skip_disc || '|' || pos_amount_qty || '|' || pos_inc_tax || '|' || pos_multi_cur || '|' || pos_allow_topup FROM appset"));
		}

		[Fact]
		public void CurrenciesAreAddedEditedAndDeleted ()
		{
			OpenSettings ("action_finset");
			Device.Menu ("action_currency");
			// Rates are shown with three decimals.
			Assert.Equal (new[] { "USD|United States Dollar|1.000|$", "ZWG|Zimbabwean Dollar|14.000|$" }, Phone.Rows ("recyclerView"));
			Device.Tap ("button1");
			Device.Type ("editText1", "EUR");
			// Saving without a name is refused with a toast.
			Device.Tap ("button1");
			Assert.Equal ("Toast: Please enter name", Phone.LastMessage);
			Device.Type ("editText2", "Euro");
			Device.Type ("editText3", "0.9");
			Device.Type ("editText4", "E");
			Device.Tap ("button1");
			// The new row comes third, and the rate 0.9 is shown as 0.900.
			Assert.Equal ("EUR|Euro|0.900|E", Phone.Rows ("recyclerView") [2]);

			// Selecting a row loads it for editing with its stored values.
			Device.Row ("recyclerView", 2);
			Assert.Equal ("0.900", Phone.Text ("editText3"));
			Device.Type ("editText2", "Euro (EU)");
			Device.Tap ("button1");
			Assert.Equal ("EUR|Euro (EU)|0.900|E", Phone.Rows ("recyclerView") [2]);

			Device.Row ("recyclerView", 2);
			// Deletes the selected row, leaving the two seeded currencies.
			Device.Menu ("action_delete");
			Assert.Equal (2, Phone.Rows ("recyclerView").Count);
			Device.Back ();
			Assert.IsType<FinsetActivity> (Device.Current);
		}

		static void SaveUser (string name, string password, string confirm)
		{
			Device.Type ("txtnames", name);
			Device.Type ("txtpassword", password);
			Device.Type ("txtconfirm", confirm);
			Device.Tap ("buttonsave");
		}

		[Fact]
		public void UsersAreCheckedAddedEditedAndDeleted ()
		{
			OpenSettings ("action_userset");
			Device.Tap ("button1");
			// The checks run in this order: name, password, confirmation match, then length.
			SaveUser ("", "abc", "abc");
			Assert.Equal ("Toast: Please enter your Name", Phone.LastMessage);
			SaveUser ("Tom", "", "abc");
			Assert.Equal ("Toast: Please enter Password", Phone.LastMessage);
			SaveUser ("Tom", "abc", "abd");
			Assert.Equal ("Toast: Passwords do not match please try again", Phone.LastMessage);
			SaveUser ("Tom", "ab", "ab");
			// At least three characters are needed: "ab" is refused and "abc" is accepted.
			Assert.Equal ("Toast: Password cannot be less than 3 characters long", Phone.LastMessage);
			// Ticking cbPartner3 also ticks cbReport3.
			Device.Tap ("cbPartner3");
			Assert.True (((Android.Widget.CheckBox) Device.Find ("cbReport3")).Checked);
			SaveUser ("Tom", "abc", "abc");
			Assert.Equal (new[] { "Administrator|Administrator", "Tom|User" }, Phone.Rows ("recyclerView"));
			Assert.Equal ("abc", Login.Decode ((string) Phone.Scalar ("SELECT passwords FROM staff WHERE names = 'Tom'")));
			// Flags p1 to p6 then r1 to r6. Here p3, p5, p6 and r3 are set.
			Assert.Equal ("001011001000", Phone.Scalar ("SELECT p1 || p2 || p3 || p4 || p5 || p6 || r1 || r2 || r3 || r4 || r5 || r6 FROM staff WHERE names = 'Tom'"));

			Device.Row ("recyclerView", 1);
			// The stored password is shown decoded.
			Assert.Equal ("abc", Phone.Text ("txtpassword"));
			// Index 1 is Administrator, as the row after the save shows.
			Device.Select ("spinner1", 1);
			SaveUser ("Tom Admin", "abcd", "abcd");
			Assert.Equal ("Tom Admin|Administrator", Phone.Rows ("recyclerView") [1]);

			Device.Row ("recyclerView", 1);
			Device.Menu ("delete_action");
			Assert.Equal (new[] { "Administrator|Administrator" }, Phone.Rows ("recyclerView"));
		}

		[Fact]
		public void AFourthAdministratorIsRefused ()
		{
			Phone.Start ();
			// Together with the seeded administrator this makes three administrators.
			Phone.Execute ("INSERT INTO staff (staffid, names, passwords, slevel) VALUES (2, 'B', 'x', 'Administrator'), (3, 'C', 'x', 'Administrator')");
			OpenSettings ("action_userset");
			Device.Tap ("button1");
			Device.Select ("spinner1", 1);
			// A fourth administrator is refused: the screen returns to the settings list and no
			// row is added.
			SaveUser ("Dan", "abc", "abc");
			Assert.Equal ("Toast: System does not allow more than three Administrators", Phone.LastMessage);
			Assert.IsType<SettingsActivity> (Device.Current);
			Assert.Equal (3L, Phone.Scalar ("SELECT COUNT(*) FROM staff"));

			// Ordinary users, and the three administrators themselves, are still saved.
			Device.Menu ("action_userset");
			Device.Tap ("button1");
			SaveUser ("Eve", "abc", "abc");
			// Row 1 is the existing administrator B. Editing an administrator is allowed even with
			// three of them.
			Device.Row ("recyclerView", 1);
			SaveUser ("Bea", "abcd", "abcd");
			Assert.Equal (new[] { "Administrator|Administrator", "Bea|Administrator", "C|Administrator", "Eve|User" }, Phone.Rows ("recyclerView"));
		}

		[Fact]
		public void AboutShowsTheVersionAndCompanyNames ()
		{
			Phone.Start ();
			Phone.Execute ("UPDATE company SET name1 = 'Acme', name2 = 'Acme Hardware'");
			OpenSettings ("action_about");
			// The version text is fixed, while both company names are read from the company row.
			Assert.Equal ("Version 2.4.8", Phone.Text ("yr"));
			Assert.Equal ("Acme", Phone.Text ("nm2"));
			Assert.Equal ("Acme Hardware", Phone.Text ("nm3"));
		}
	}
}
