/*
 * Checks the out-of-stock report's threshold and order, and that the purchases list report opens.
 */
using Android.App;
using Xunit;

namespace Privora.Tests
{
	public class ReportsTests
	{
		[Fact]
		public void OutOfStockReportListsItemsBelowOneTenThousandthAndPurchasesListOpens ()
		{
			Phone.LogIn ();
			// The quantities straddle the threshold: 0.00005 is below 0.0001, 0.0001 equals it,
			// and NULL is unknown.
			Phone.Execute ("INSERT INTO stock (codes, descript, quantity) VALUES ('A1', 'Zero', 0), ('B1', 'Short', -2), ('C1', 'Plenty', 5), ('D1', 'Dust', 0.00005), ('E1', 'Boundary', 0.0001), ('F1', 'Unknown', NULL)");
			Device.Menu ("action_reports");
			Device.Menu ("action_stock");
			Device.Menu ("action_stockout");
			Assert.Equal ("Out of Stock Report", Device.Current.Title);
			// Only quantities below 0.0001 are listed (0.00005, -2 and 0); Boundary, Plenty and
			// Unknown are not. The expected order follows the descriptions alphabetically.
			Assert.Equal (new[] { "D1|Dust|x 5E-05|", "B1|Short|x -2|", "A1|Zero|x 0|" }, Phone.Rows ("recyclerView"));

			Device.Back ();
			Device.Back ();
			Device.Menu ("action_purchases");
			Device.Menu ("action_purlist");
			Assert.IsType<PurlistrepActivity> (Device.Current);
		}
	}
}
