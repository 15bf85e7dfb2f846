/*
 * Static fields that hold values shared across the app's activities, one copy per process.
 */
namespace Privora
{
    public class Globals
    {
        public static string gTip;
        public static int gStaffid;
        public static string gStaffName;
        public static string gMenuno;
        public static string gRmenu;
        public static string gCursymbol;

    }
}
