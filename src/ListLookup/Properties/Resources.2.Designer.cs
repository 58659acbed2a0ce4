namespace ListLookup.Properties;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCode]
internal class Resources
{
    private static object resourceMan;
    private static object resourceCulture;

    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            if (Resources.resourceMan == null)
                Resources.resourceMan = new ResourceManager("ListLookup.Properties.Resources", Resources.GetTypeFromHandle(typeof(Resources).TypeHandle).Assembly);
            return (ResourceManager)Resources.resourceMan;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static CultureInfo GetCulture()
    {
        return (CultureInfo)Resources.resourceCulture;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static void SetCulture(object culture)
    {
        Resources.resourceCulture = culture;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static Icon GetIcon()
    {
        return (Icon)Resources.GetResourceObject(Resources.GetResourceManager(), Resources.ResolveResourceString(2626), Resources.resourceCulture);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
    {
        return Type.GetTypeFromHandle(handle);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetResourceManager()
    {
        return Resources.ResourceManager;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ResolveResourceString(int id)
    {
        return ResourceProvider.KeyTable.YKQEsu4FIv(id);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetResourceObject(object resourceManager, object name, object culture)
    {
        return ((ResourceManager)resourceManager).GetObject((string)name, (CultureInfo)culture);
    }
}
