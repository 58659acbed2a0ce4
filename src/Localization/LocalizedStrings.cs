using System;
using System.Text;
namespace Localization
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0"), DebuggerNonUserCode]
    internal partial class LocalizedStrings
    {
        private static object resourceMan;
        private static object resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LocalizedStrings()
        {
            RunStartupCheck();
            InitializeInstance(this);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager((string)ResolveKey(794), TypeFromHandle(typeof(LocalizedStrings).TypeHandle).Assembly);
                }
                return (ResourceManager)resourceMan;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static CultureInfo GetCulture()
        {
            return (CultureInfo) resourceCulture;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCulture(object c)
        {
            resourceCulture = c;
        }
        internal static string AfterNext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(0), resourceCulture);
            }
        }

        internal static string Between
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(22), resourceCulture);
            }
        }

        internal static string Cancel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(2636), resourceCulture);
            }
        }

        internal static string Contains
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(40), resourceCulture);
            }
        }

        internal static string ContainsData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(60), resourceCulture);
            }
        }

        internal static string CreateLookup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(2652), resourceCulture);
            }
        }

        internal static string DayEquals
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(88), resourceCulture);
            }
        }

        internal static string DoesNotContain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(110), resourceCulture);
            }
        }

        internal static string DoesNotContainData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(142), resourceCulture);
            }
        }

        internal static string EndsWith
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(224), resourceCulture);
            }
        }

        internal static string EnterDataToLookup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(2680), resourceCulture);
            }
        }

        internal static string EqualTo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(244), resourceCulture);
            }
        }

        internal static string GreaterThan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(262), resourceCulture);
            }
        }

        internal static string GreaterThanEqualTo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(288), resourceCulture);
            }
        }

        internal static string LessThan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(328), resourceCulture);
            }
        }

        internal static string LessThanEqualTo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(348), resourceCulture);
            }
        }

        internal static string ListLookup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(900), resourceCulture);
            }
        }

        internal static string ListLookupTip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(924), resourceCulture);
            }
        }

        internal static string MonthEquals
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(382), resourceCulture);
            }
        }

        internal static string NoContactsMatchingCriteria
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(1942), resourceCulture);
            }
        }

        internal static string NoItemsToLookup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(1830), resourceCulture);
            }
        }

        internal static string NotEqualTo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(408), resourceCulture);
            }
        }

        internal static string NoValidData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(1874), resourceCulture);
            }
        }

        internal static string OlderThan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(432), resourceCulture);
            }
        }

        internal static string OnOrAfter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(454), resourceCulture);
            }
        }

        internal static string OnOrBefore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(476), resourceCulture);
            }
        }

        internal static string PleaseFormatDatesAs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(2718), resourceCulture);
            }
        }

        internal static string PleaseFormatTimesAs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(2760), resourceCulture);
            }
        }

        internal static string PleaseTryEntryAgain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(1900), resourceCulture);
            }
        }

        internal static string SelectTheContactField
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(2802), resourceCulture);
            }
        }

        internal static string SelectTheOperator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(2848), resourceCulture);
            }
        }

        internal static string StartsWith
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(500), resourceCulture);
            }
        }

        internal static string WithinLast
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(524), resourceCulture);
            }
        }

        internal static string WithinNext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(548), resourceCulture);
            }
        }

        internal static string YearEquals
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) GetResourceString(GetResourceManager(), ResolveKey(572), resourceCulture);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupCheck()
        {
            Startup.Bootstrapper.Prepare();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveKey(int c)
        {
            return ResourceProvider.KeyTable.GetKey(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type TypeFromHandle(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceManager()
        {
            return ResourceManager;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(object c, object o, object x)
        {
            return ((ResourceManager)c).GetString((string)o, (CultureInfo)x);
        }
    }
}
