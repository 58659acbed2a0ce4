/*
 * Static string properties hand out localized text stored as resources in this assembly, each one
 * fetched by a key rather than a literal name. Every property getter follows the same path:
 * GetManager supplies the cached ResourceManager, GetKey turns a fixed integer into the resource
 * key through ResourceProvider.KeyTable, and LookupString casts both and calls
 * ResourceManager.GetString with the stored culture. The two static fields are the only shared
 * state: the manager is built on first use and then reused, and the culture stays null until
 * SetCulture assigns it. A call to SetCulture therefore changes the result of every later property
 * read in the process, not only on the calling thread.
 */
namespace App.Messages {
    using Startup;
    
    
    /// <summary>
    ///   Represents a strongly typed resource.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class ResourceStrings {
        /// <summary>
        /// Holds the ResourceManager once Manager has built it, typed as object so that GetManager
        /// and LookupString pass it around uncast; it is null until the first property read or
        /// Manager access.
        /// </summary>
        private static object resourceMan;
        
        /// <summary>
        /// Culture passed to every GetString call; while it is null, ResourceManager falls back to
        /// the calling thread's CurrentUICulture, so lookups follow each thread's UI culture.
        /// </summary>
        private static object resourceCulture;
        
        /// <summary>
        /// NoInlining keeps the JIT from inlining the member, so each one stays a separate call;
        /// the same attribute is on every member here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ResourceStrings() {
            // InitializeLibrary runs Bootstrapper.Prepare before the new instance is handed to
            // g8kRo26l2KDdae9j0eg, so that call sees whatever Prepare has set up; the static
            // properties never construct an instance and do not go through this path.
            InitializeLibrary();
            g8kRo26l2KDdae9j0eg(this);
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager Manager {
            // Builds the manager lazily: the first read creates it, and later reads return the
            // same object from resourceMan.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name in the assembly that
                    // declares this type; if no resources for the neutral culture are found there,
                    // GetString later throws MissingManifestResourceException rather than
                    // returning null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("App.Messages.ResourceStrings", TypeOf(typeof(ResourceStrings).TypeHandle).Assembly);
                    resourceMan = temp;
                }
                // The cast back to ResourceManager succeeds because resourceMan is only ever
                // assigned a ResourceManager in the branch above.
                return ((global::System.Resources.ResourceManager)(resourceMan));
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static global::System.Globalization.CultureInfo Culture() {
            // Returns null until SetCulture has been called; the cast throws InvalidCastException
            // if SetCulture stored an object that is not a CultureInfo.
            return ((global::System.Globalization.CultureInfo)(resourceCulture));
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static void SetCulture(object value) {
            // Accepts any object without checking it, so a wrong type only fails later, when
            // LookupString or Culture casts it; passing null restores the default of following
            // CurrentUICulture.
            resourceCulture = value;
        }
        
        /// <summary>
        /// Example trace: GetManager returns Manager, GetKey(0) yields the key, and LookupString
        /// calls GetString(key, resourceCulture); with resourceCulture null and a UI culture of
        /// fr-FR, the manager tries fr-FR, then fr, then the neutral resources, and returns null if
        /// none holds the key.
        /// </summary>
        internal static string AfterNext {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(0), resourceCulture)));
            }
        }
        
        /// <summary>
        /// Each property is bound to one fixed index; changing the index makes the property read
        /// whatever entry that index resolves to, with no compile-time check.
        /// </summary>
        internal static string Between {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(22), resourceCulture)));
            }
        }
        
        /// <summary>
        /// Indices are not in the order the properties appear, so a new property's index has to be
        /// taken from the key table and not inferred from its neighbours.
        /// </summary>
        internal static string Cancel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(2636), resourceCulture)));
            }
        }
        
        internal static string Contains {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(40), resourceCulture)));
            }
        }
        
        /// <summary>
        /// Like every property here, the getter re-runs the full lookup on each read; nothing
        /// caches the returned string, so a later SetCulture takes effect on the next read.
        /// </summary>
        internal static string ContainsData {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(60), resourceCulture)));
            }
        }
        
        internal static string CreateLookup {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(2652), resourceCulture)));
            }
        }
        
        internal static string DayEquals {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(88), resourceCulture)));
            }
        }
        
        internal static string DoesNotContain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(110), resourceCulture)));
            }
        }
        
        internal static string DoesNotContainData {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(142), resourceCulture)));
            }
        }
        
        internal static string EndsWith {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(224), resourceCulture)));
            }
        }
        
        /// <summary>
        /// A null result from GetString passes straight through the string cast, so callers of
        /// these properties can receive null when the key has no entry.
        /// </summary>
        internal static string EnterDataToLookup {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(2680), resourceCulture)));
            }
        }
        
        internal static string EqualTo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(244), resourceCulture)));
            }
        }
        
        internal static string GreaterThan {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(262), resourceCulture)));
            }
        }
        
        internal static string GreaterThanEqualTo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(288), resourceCulture)));
            }
        }
        
        internal static string LessThan {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(328), resourceCulture)));
            }
        }
        
        internal static string LessThanEqualTo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(348), resourceCulture)));
            }
        }
        
        /// <summary>
        /// The text comes from the same manager and culture as all other properties; only the index
        /// passed to GetKey differs.
        /// </summary>
        internal static string ListLookup {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(900), resourceCulture)));
            }
        }
        
        internal static string ListLookupTip {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(924), resourceCulture)));
            }
        }
        
        internal static string MonthEquals {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(382), resourceCulture)));
            }
        }
        
        /// <summary>
        /// The string is returned as stored; any placeholders in it are not filled here and must be
        /// formatted by the caller.
        /// </summary>
        internal static string NoContactsMatchingCriteria {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(1942), resourceCulture)));
            }
        }
        
        internal static string NoItemsToLookup {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(1830), resourceCulture)));
            }
        }
        
        internal static string NotEqualTo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(408), resourceCulture)));
            }
        }
        
        internal static string NoValidData {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(1874), resourceCulture)));
            }
        }
        
        internal static string OlderThan {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(432), resourceCulture)));
            }
        }
        
        internal static string OnOrAfter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(454), resourceCulture)));
            }
        }
        
        internal static string OnOrBefore {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(476), resourceCulture)));
            }
        }
        
        /// <summary>
        /// Reads with resourceCulture, not with a culture of the caller's choosing, so the language
        /// of this prompt follows SetCulture or, when unset, the thread's UI culture.
        /// </summary>
        internal static string PleaseFormatDatesAs {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(2718), resourceCulture)));
            }
        }
        
        internal static string PleaseFormatTimesAs {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(2760), resourceCulture)));
            }
        }
        
        /// <summary>
        /// Shares one manager with every other property, so the first property read anywhere builds
        /// it, whichever property that is.
        /// </summary>
        internal static string PleaseFormatValueAsDD {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(2886), resourceCulture)));
            }
        }
        
        internal static string PleaseFormatValueAsMM {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(2932), resourceCulture)));
            }
        }
        
        internal static string PleaseFormatValueAsYYYY {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(2978), resourceCulture)));
            }
        }
        
        internal static string PleaseTryEntryAgain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(1900), resourceCulture)));
            }
        }
        
        /// <summary>
        /// A GetKey result that is not a string makes the cast in LookupString throw
        /// InvalidCastException, and a null key makes GetString throw ArgumentNullException; both
        /// surface from this getter.
        /// </summary>
        internal static string SelectTheContactField {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(2802), resourceCulture)));
            }
        }
        
        internal static string SelectTheOperator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(2848), resourceCulture)));
            }
        }
        
        internal static string StartsWith {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(500), resourceCulture)));
            }
        }
        
        /// <summary>
        /// Same lookup path as the others; a missing satellite assembly for the chosen culture is
        /// not an error, it just falls back to the parent and neutral resources.
        /// </summary>
        internal static string WithinLast {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(524), resourceCulture)));
            }
        }
        
        internal static string WithinNext {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(548), resourceCulture)));
            }
        }
        
        /// <summary>
        /// Last of the string properties; any new property needs the same three-step chain of
        /// GetManager, GetKey and LookupString to get the shared manager and culture.
        /// </summary>
        internal static string YearEquals {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(LookupString(GetManager(), GetKey(572), resourceCulture)));
            }
        }
        /// <summary>
        /// Delegates to Bootstrapper.Prepare from the Startup namespace; the constructor calls it
        /// first, before anything else touches the instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeLibrary() {
            Bootstrapper.Prepare();
        }
        
        /// <summary>
        /// Returns the constant true on every call; no other member shown here calls it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() {
            return true;
        }
        
        /// <summary>
        /// Returns the constant false on every call; no other member shown here calls it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() {
            return false;
        }
        
        /// <summary>
        /// Resolves a RuntimeTypeHandle through Type.GetTypeFromHandle; Manager uses it to reach
        /// the assembly that declares this class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Type TypeOf(global::System.RuntimeTypeHandle handle) {
            return global::System.Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Returns the manager as object, matching the object parameter of LookupString; reading
        /// Manager here creates it on the first call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetManager() {
            return Manager;
        }

        /// <summary>
        /// The index is passed through unchanged to ResourceProvider.KeyTable; the result is typed
        /// object and is only cast to string inside LookupString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetKey(int index) {
            return global::ResourceProvider.KeyTable.YKQEsu4FIv(index);
        }

        /// <summary>
        /// Casts all three arguments and calls GetString, which returns null when no entry in the
        /// culture's fallback chain has the key; a null culture is accepted and means
        /// CurrentUICulture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupString(object manager, object key, object culture) {
            return ((global::System.Resources.ResourceManager)(manager)).GetString(((string)(key)), ((global::System.Globalization.CultureInfo)(culture)));
        }
    }
}
