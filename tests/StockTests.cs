/*
 * Drives the stock screens through simulated taps, typing and menus, then checks the results in
 * list rows, card fields, toasts and direct SQL queries. Each test logs in first. Values that no
 * screen here can enter, such as cost, average cost, quantity and supplier, are written straight
 * into the stock table with SQL. The card's derived figures are then checked against those values.
 */
using Android.App;
using Xunit;

namespace Privora.Tests
{
	public class StockTests
	{
		/// <summary>
		/// Fills the code, description and price fields and taps button1, so the stock card must
		/// already be open.
		/// </summary>
		static void Save (string code, string description, string price)
		{
			Device.Type ("editText1", code);
			Device.Type ("editText2", description);
			Device.Type ("editText3", price);
			Device.Tap ("button1");
		}

		[Fact]
		public void StockItemsAreAddedListedSearchedEditedAndDeleted ()
		{
			Phone.LogIn ();
			Device.Menu ("action_stock");
			Device.Tap ("button1");
			Save ("W1", "", "2.5");
			// An empty description keeps the card open with a toast instead of saving.
			Assert.Equal ("Toast: Please enter description", Phone.LastMessage);
			Assert.IsType<StockActivity> (Device.Current);
			Device.Type ("editText2", "Washers");
			Device.Tap ("button1");
			Device.Tap ("button1");
			Save ("B1", "Bolts", "4");
			Assert.IsType<StocklistActivity> (Device.Current);
			Assert.Equal (new[] { "Bolts|On hand:  x 0|$4.00|id: 2", "Washers|On hand:  x 0|$2.50|id: 1" }, Phone.Rows ("recyclerView"));

			Device.Menu ("action_search");
			Device.Type ("editText1", "wash");
			Assert.Equal (new[] { "Washers|On hand:  x 0|$2.50|id: 1" }, Phone.Rows ("recyclerView"));

			// What purchases would record: a cost and a weighted average cost.
			Phone.Execute ("UPDATE stock SET cost = 1, wac = 2, quantity = 7 WHERE codes = 'W1'");
			Device.Row ("recyclerView", 0);
			Assert.Equal ("W1", Phone.Text ("editText1"));
			Assert.Equal ("2.50", Phone.Text ("editText3"));
			Assert.Equal ("7.0", Phone.Text ("textView6"));
			Assert.Equal ("2.00", Phone.Text ("textView10"));
			// Markup comes from the average cost: (2.50 - 2.00) / 2.00 × 100 = 25.
			Assert.Equal ("25.000", Phone.Text ("textView12"));
			// Gross profit is taken over the price: (2.50 - 2.00) / 2.50 × 100 = 20.
			Assert.Equal ("20.000", Phone.Text ("textView14"));

			Device.Type ("editText3", "3");
			Device.Tap ("button1");
			Assert.Equal (3.0, Phone.Scalar ("SELECT sprice FROM stock WHERE codes = 'W1'"));
			// Saving a new price leaves the quantity of 7 unchanged.
			Assert.Equal (7.0, Phone.Scalar ("SELECT quantity FROM stock WHERE codes = 'W1'"));

			Device.Row ("recyclerView", 1);
			Device.Menu ("action_delete");
			Assert.Equal (new[] { "Bolts|On hand:  x 0|$4.00|id: 2" }, Phone.Rows ("recyclerView"));
			Device.Back ();
			Assert.IsType<MainActivity> (Device.Current);
		}

		[Fact]
		public void EmptyValuesListAsZeroAndTheCardKeepsTheSupplierId ()
		{
			Phone.LogIn ();
			Phone.Execute ("INSERT INTO suppliers (supplierid, suppname) VALUES (5, 'Bakers'), (9, 'Dairy')");
			// Bananas has NULL quantity and price, which list as "x 0" and "$0.00".
			Phone.Execute ("INSERT INTO stock (codes, descript, quantity, sprice, supplierid) VALUES ('A1', 'Apples', 5, 2.5, 9), ('B1', 'Bananas', NULL, NULL, NULL)");
			Device.Menu ("action_stock");
			Assert.Equal (new[] { "Apples|On hand:  x 5|$2.50|id: 1", "Bananas|On hand:  x 0|$0.00|id: 2" }, Phone.Rows ("recyclerView"));

			Device.Row ("recyclerView", 0);
			Device.Tap ("button1");
			Device.Row ("recyclerView", 1);
			Device.Select ("spinner1", 1);
			Device.Tap ("button1");
			// Saving Apples unchanged keeps its supplier 9, and spinner item 1 gives Bananas
			// supplier 9 too.
			Assert.Equal ("9|9", Phone.Scalar ("SELECT group_concat(supplierid, '|') FROM stock"));
		}

		[Fact]
		public void WithoutAnAverageCostTheCardTakesGrossProfitFromCostAndShowsNoMarkup ()
		{
			Phone.LogIn ();
			Phone.Execute ("INSERT INTO stock (codes, descript, sprice, cost, wac) VALUES ('N1', 'Nails', 10, 6, 0)");
			Device.Menu ("action_stock");
			Device.Row ("recyclerView", 0);
			Assert.Equal ("6.00", Phone.Text ("textView8"));
			Assert.Equal ("", Phone.Text ("textView12"));
			// With an average cost of 0, gross profit uses the cost: (10 - 6) / 10 × 100 = 40.
			Assert.Equal ("40.000", Phone.Text ("textView14"));
		}
	}
}
