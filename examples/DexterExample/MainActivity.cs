/*
 * Runs two Dexter permission requests from buttons and shows their outcome on screen: AskOne asks
 * for the camera, AskSeveral asks for contacts, audio and phone state together, and the third
 * button runs both one after the other. The activity itself is the single-permission,
 * multiple-permission and error listener, so every callback writes into a text view that OnCreate
 * looks up before any button can start a request. Both kinds of rationale callback go through
 * Explain, whose dialog buttons use the token to let the request go on or cancel it.
 */
using System.Collections.Generic;
using Android;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Dortetia.DexterLib;
using Dortetia.DexterLib.Listeners;
using Dortetia.DexterLib.Listeners.Multi;
using Dortetia.DexterLib.Listeners.Single;

namespace DexterExample
{
    /// <summary>Asks for one permission and for several through Dexter, and shows what came back.</summary>
    [Activity(Label = "Dexter example", MainLauncher = true)]
    public class MainActivity : Activity, IPermissionListener, IMultiplePermissionsListener, IPermissionRequestErrorListener
    {
        /// <summary>
        /// Set in OnCreate; both Ask methods pass it to the snackbar builders as the view to show
        /// on.
        /// </summary>
        View root;
        /// <summary>
        /// Result views: one for single-permission callbacks, several for the report, and error for
        /// OnError.
        /// </summary>
        TextView one, several, error;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Must come before the FindViewById calls, because they search the layout inflated
            // here.
            SetContentView(Resource.Layout.example_main);
            root = FindViewById<View>(Resource.Id.example_root);
            one = FindViewById<TextView>(Resource.Id.text_one);
            several = FindViewById<TextView>(Resource.Id.text_several);
            error = FindViewById<TextView>(Resource.Id.text_error);
            FindViewById<Button>(Resource.Id.button_one).Click += (s, e) => AskOne();
            FindViewById<Button>(Resource.Id.button_several).Click += (s, e) => AskSeveral();
            // Starts both requests back to back without waiting for the first to end; an error
            // reported for either one reaches OnError.
            FindViewById<Button>(Resource.Id.button_both).Click += (s, e) => { AskOne(); AskSeveral(); };
        }

        void AskOne()
        {
            // The activity is the first listener in the composite, beside a snackbar listener on
            // root and a dialog listener. It is also registered as the error listener.
            Dexter.WithActivity(this)
                .WithPermission(Manifest.Permission.Camera)
                .WithListener(new CompositePermissionListener(this,
                    SnackbarOnDeniedPermissionListener.Builder.With(root, "The camera scans barcodes").Build(),
                    DialogOnDeniedPermissionListener.Builder.WithContext(this).WithTitle("Camera").WithMessage("Barcodes are typed by hand now").WithButtonText("OK").Build()))
                .WithErrorListener(this)
                .Check();
        }

        void AskSeveral()
        {
            // Unlike AskOne, this starts from WithContext and adds OnSameThread before Check. The
            // three permissions are answered together through OnPermissionsChecked.
            Dexter.WithContext(this)
                .WithPermissions(Manifest.Permission.ReadContacts, Manifest.Permission.RecordAudio, Manifest.Permission.ReadPhoneState)
                .WithListener(new CompositeMultiplePermissionsListener(this,
                    SnackbarOnAnyDeniedMultiplePermissionsListener.Builder.With(root, "Some features are off").Build()))
                .WithErrorListener(this)
                .OnSameThread()
                .Check();
        }

        /// <summary>
        /// Granted and denied results overwrite the same view, so only the latest single-permission
        /// outcome stays visible.
        /// </summary>
        public void OnPermissionGranted(PermissionGrantedResponse response) => one.Text = response.ToString();

        public void OnPermissionDenied(PermissionDeniedResponse response) => one.Text = response.ToString();

        public void OnPermissionsChecked(MultiplePermissionsReport report) => several.Text = report.ToString();

        public void OnPermissionRationaleShouldBeShown(PermissionRequest permission, IPermissionToken token) => Explain(permission.ToString(), token);

        /// <summary>
        /// Joins the text of each request with ", ", so requests A and B become "A, B" and the
        /// dialog reads "A, B was denied before; the app needs it".
        /// </summary>
        public void OnPermissionRationaleShouldBeShown(IList<PermissionRequest> permissions, IPermissionToken token) => Explain(string.Join(", ", permissions), token);

        /// <summary>
        /// The this. prefix is needed because the parameter error hides the field of the same name.
        /// </summary>
        public void OnError(DexterError error) => this.error.Text = "Error: " + error;

        /// <summary>
        /// Continue and Cancel pass the choice back through the token, which is the only point
        /// where a rationale callback lets the request go on or stop.
        /// </summary>
        void Explain(string permissions, IPermissionToken token)
        {
            new AlertDialog.Builder(this)
                .SetTitle("Why we ask")
                .SetMessage(permissions + " was denied before; the app needs it")
                .SetPositiveButton("Continue", (s, e) => token.ContinuePermissionRequest())
                .SetNegativeButton("Cancel", (s, e) => token.CancelPermissionRequest())
                .Show();
        }
    }
}
