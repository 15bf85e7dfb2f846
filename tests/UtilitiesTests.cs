/*
 * Checks that the destroy utility needs an administrator's password before it deletes anything. A
 * user-level staff member's correct password and a wrong password are both refused with the same
 * toast. After the admin logs in, the checked group is deleted and a toast reports each count. The
 * customers table is left intact.
 */
using Android.App;
using Xunit;

namespace Privora.Tests
{
	public class UtilitiesTests
	{
		[Fact]
		public void DestroyAsksAnAdministratorThenDeletesTheCheckedGroups ()
		{
			Phone.Start ();
			// The password is stored through Company.Encode, so the login screen can accept "tom1"
			// as Tom's real password.
			Phone.Execute ($"INSERT INTO staff (staffid, names, passwords, slevel) VALUES (2, 'Tom', '{Company.Encode ("tom1")}', 'User')");
			Phone.Execute ("INSERT INTO stock (codes) VALUES ('A'), ('B')");
			Phone.Execute ("INSERT INTO stockhist (stksid) VALUES (1)");
			Phone.Execute ("INSERT INTO customers (custname) VALUES ('Ann')");
			Phone.LogIn ();
			Device.Menu ("action_utils");
			Device.Menu ("action_destroy");
			Device.Tap ("radioenvBased3");
			Device.Tap ("button1");
			Assert.IsType<AuthorisationActivity> (Device.Current);
			// Starting the delete opens the authorisation screen first, and no stock is removed
			// yet.
			Assert.Equal (2L, Phone.Scalar ("SELECT COUNT(*) FROM stock"));

			foreach (var password in new[] { "tom1", "wrong" }) {
				Device.Type ("inpass", password);
				Device.Tap ("button1");
				Assert.Equal ("Toast: Either Incorrect Password or Insufficent Priviledges. Please try again.", Phone.LastMessage);
			}
			Device.Type ("inpass", "admin");
			Device.Tap ("button1");
			Assert.IsType<DestroyActivity> (Device.Current);
			Device.Tap ("radioenvBased3");
			Device.Tap ("button1");
			// Only the last two toasts are compared, because earlier steps also raised toasts.
			Assert.Equal (new[] { "Toast: Number of stock items deleted: 2", "Toast: Number of stock history records: 1" }, Device.Messages.GetRange (Device.Messages.Count - 2, 2));
			Assert.IsType<UtilitiesActivity> (Device.Current);
			Assert.Equal (0L, Phone.Scalar ("SELECT COUNT(*) FROM stock"));
			Assert.Equal (1L, Phone.Scalar ("SELECT COUNT(*) FROM customers"));
		}
	}
}
