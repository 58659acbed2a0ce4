using System.Windows.Forms;

namespace ListLookup
{
    /// <summary>
    /// Holds the add-in's naming and registry settings as static fields, set once by the static
    /// constructor before any member is first used.
    /// </summary>
    public class AppInfo
    {
        public static string AppName; // of the form "ListLookup"
        public static string ButtonURIDomain; // registered domain used for custom URIs
        public static string ButtonToolname; // of the form "ListLookup" or "LL" for shorter custom URIs
        public static string RegCompany;
        public static string RegPath;
        public static string RegProduct;

        public AppInfo()
        {
        }

        /// <summary>
        /// Static fields are assigned here rather than inline; they stay writable, so any later
        /// assignment changes them for every caller.
        /// </summary>
        static AppInfo()
        {
            AppName = "ListLookup"; // Name used in Operating System's registry (for the "Default Programs" Control Panel)

            // Registration code reads these values, so changing them registers a different name.
            ButtonURIDomain = "LL.example"; // Registered domain shown in explorer >> default app registration
            ButtonToolname = "LL"; // URIToolname for the updated (common) name

            RegCompany = "Company_ORG";
            RegPath = @"Software\ListLookup"; // This is the base name for DefaultProgram Support
            RegProduct = "List_Lookup";
        }

    }
}
