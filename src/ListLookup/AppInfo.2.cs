/*
 * Loads six public static strings by numeric index through GetStringResource once, when the static
 * constructor runs, after InitializeEnvironment has called Startup.Bootstrapper.Prepare. The
 * instance constructor repeats that preparation and then calls InitializeInstance on the new
 * object.
 */
namespace ListLookup
{
    public partial class AppInfo
    {
        static AppInfo()
        {
            InitializeEnvironment();
            // GetStringResource returns object, so each explicit cast would throw
            // InvalidCastException if the lookup returned a non-string; a null passes through.
            AppName = (string)GetStringResource(2016);
            ButtonURIDomain = (string)GetStringResource(2042);
            ButtonToolname = (string)GetStringResource(2070);
            RegCompany = (string)GetStringResource(2094);
            RegPath = (string)GetStringResource(2116);
            RegProduct = (string)GetStringResource(900);
        }
        public AppInfo()
        {
            InitializeEnvironment();
            // Prepare runs again on every construction, even though the static constructor has
            // already called it once.
            InitializeInstance(this);
        }
        #region String Constants
        public static string AppName;
        public static string ButtonURIDomain;
        public static string ButtonToolname;
        public static string RegCompany;
        public static string RegPath;
        public static string RegProduct;
        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeEnvironment()
        {
            Startup.Bootstrapper.Prepare();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStringResource(int index)
        {
            return ResourceProvider.KeyTable.YKQEsu4FIv(index);
        }
    }
}
