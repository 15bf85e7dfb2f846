/*
 * Three event-argument classes carry the result of a single-permission request to event handlers:
 * a denial response, a grant response, or a permission request together with its token. Each
 * constructor stores its arguments exactly as given, with no null check, and read-only properties
 * return those same references.
 */
namespace Dortetia.DexterLib.Listeners.Single
{
    public class PermissionDeniedEventArgs : System.EventArgs
    {

        /// <summary>
        /// Set only in the constructor and exposed without a setter, so Response cannot change
        /// after construction.
        /// </summary>
        private PermissionDeniedResponse response;


        public PermissionDeniedEventArgs (PermissionDeniedResponse response)
        {

            this.response = response;

        }

        public PermissionDeniedResponse Response
        {
            get
            {
                return response;
            }
        }
    }
}
namespace Dortetia.DexterLib.Listeners.Single
{
    public class PermissionGrantedEventArgs : System.EventArgs
    {

        private PermissionGrantedResponse response;


        public PermissionGrantedEventArgs (PermissionGrantedResponse response)
        {

            this.response = response;

        }

        public PermissionGrantedResponse Response
        {
            get
            {
                return response;
            }
        }
    }
}
namespace Dortetia.DexterLib.Listeners.Single
{
    public class PermissionRationaleShouldBeShownEventArgs : System.EventArgs
    {

        private PermissionRequest permission;
        /// <summary>
        /// Stored with the request so a handler gets both from one object.
        /// </summary>
        private IPermissionToken token;


        public PermissionRationaleShouldBeShownEventArgs (PermissionRequest permission, IPermissionToken token)
        {

            this.permission = permission;
            this.token = token;

        }

        public PermissionRequest Permission
        {
            get
            {
                return permission;
            }
        }

        public IPermissionToken Token
        {
            get
            {
                return token;
            }
        }
    }
}
