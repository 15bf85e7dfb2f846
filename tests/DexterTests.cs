/*
 * Exercises the Dexter permission binding through its example app. Each test boots a fresh phone,
 * launches DexterExample.MainActivity and taps its buttons while queuing the person's answers,
 * then reads the result texts and the device's messages. In these tests "allow", "deny" and
 * "never" answer permission prompts, and "continue" and "cancel" answer the rationale dialog.
 */
using Android.App;
using Xunit;

namespace Privora.Tests
{
	/// <summary>The Dexter binding through its example, on a new stand-in phone for each test.</summary>
	public class DexterTests
	{
		const string Camera = "android.permission.CAMERA";

		static void Start ()
		{
			Phone.Boot ();
			Device.Launch (typeof (DexterExample.MainActivity));
		}

		/// <summary>Taps a button; the person gives these answers, and only these, to what the phone asks.</summary>
		static void Tap (string button, params string [] answers)
		{
			foreach (var answer in answers)
				Phone.Answers.Enqueue (answer);
			Device.Tap (button);
			// An empty queue proves the phone asked exactly as many questions as there were
			// answers. Too few answers make Device.Ask throw, as set up in Phone.Boot.
			Assert.Empty (Phone.Answers);
		}

		[Fact]
		public void OnePermissionIsGrantedDeniedOrDeniedForGoodAndGetsARationaleAfterADenial ()
		{
			Start ();
			Tap ("button_one", "allow");
			Assert.Equal (Camera + " granted", Phone.Text ("text_one"));

			Start ();
			Tap ("button_one", "deny");
			Assert.Equal (Camera + " denied", Phone.Text ("text_one"));
			Assert.Contains ("Snackbar: The camera scans barcodes", Device.Messages);

			// Clearing the text shows that the next, cancelled request writes it again.
			Device.Type ("text_one", "");
			// After an earlier denial the rationale dialog comes first, and cancelling it ends the
			// check as denied without a new prompt.
			Tap ("button_one", "cancel");
			Assert.Equal (Camera + " denied", Phone.Text ("text_one"));
			Assert.Contains ($"Dialog: Why we ask / {Camera} was denied before; the app needs it [Continue] [Cancel]", Device.Messages);

			// Continuing past the rationale leads to the prompt, which is answered for good.
			Tap ("button_one", "continue", "never");
			Assert.Equal (Camera + " permanently denied", Phone.Text ("text_one"));
		}

		[Fact]
		public void SeveralPermissionsAreReportedWithARationaleForThoseDeniedBefore ()
		{
			Start ();
			Tap ("button_several", "allow", "deny", "never");
			Assert.Equal ("android.permission.READ_CONTACTS granted, android.permission.RECORD_AUDIO denied, android.permission.READ_PHONE_STATE permanently denied", Phone.Text ("text_several"));

			// Only RECORD_AUDIO is asked again, because it is the one denied but not for good: one
			// rationale answer and one prompt answer.
			Tap ("button_several", "continue", "allow");
			Assert.Contains ("Dialog: Why we ask / android.permission.RECORD_AUDIO was denied before; the app needs it [Continue] [Cancel]", Device.Messages);
			Assert.Equal ("android.permission.READ_CONTACTS granted, android.permission.RECORD_AUDIO granted, android.permission.READ_PHONE_STATE permanently denied", Phone.Text ("text_several"));
		}

		[Fact]
		public void CompositesCallEveryListenerTheyHold ()
		{
			Start ();
			Tap ("button_one", "deny");
			Tap ("button_several", "allow", "allow", "deny");
			Assert.Equal (Camera + " denied", Phone.Text ("text_one"));
			Assert.EndsWith ("android.permission.READ_PHONE_STATE denied", Phone.Text ("text_several"));
			// The messages hold exactly these three, in this order, so every listener inside each
			// composite was called once.
			Assert.Equal (new [] { "Snackbar: The camera scans barcodes", "Dialog: Camera / Barcodes are typed by hand now [OK]", "Snackbar: Some features are off" }, Device.Messages);
		}

		[Fact]
		public void ASecondCheckWhileOneRunsReachesTheErrorListener ()
		{
			Start ();
			// button_both starts two checks. A single answer is enough, because the second check
			// fails at once with REQUEST_ONGOING while the first is running.
			Tap ("button_both", "allow");
			Assert.Equal ("Error: REQUEST_ONGOING", Phone.Text ("text_error"));
			Assert.Equal (Camera + " granted", Phone.Text ("text_one"));
			Assert.Equal ("", Phone.Text ("text_several"));

			// Once that request is over, the next one runs.
			Tap ("button_several", "allow", "allow", "allow");
			// All three are asked because none was answered earlier on this phone.
			Assert.Equal ("android.permission.READ_CONTACTS granted, android.permission.RECORD_AUDIO granted, android.permission.READ_PHONE_STATE granted", Phone.Text ("text_several"));
		}
	}
}
