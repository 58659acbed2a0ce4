/*
 * Reads and writes string settings in the Windows registry, in the current-user and local-machine
 * hives. The public methods open a key, then either read with GetValue and ToString or write with
 * SetValue. They go through small internal wrappers that take object arguments and cast them to
 * RegistryKey, string and the like. The value readers hand back the caller's default when a key or
 * value is absent or the read throws, and the writers swallow failures; only the two-argument
 * GetRegistryHKLM shows a message box. Application keys sit at AppInfo.RegPath, and two readers
 * create company and product subkeys when that key is missing.
 */
namespace ListLookup;

using System;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;

public class Registry
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetRegistry(string regValue, string defaultValue)
    {
        // Opens the application key writable; if it is missing, the lines below create the company
        // and product subkeys under the parent path, and CreateSubKey opens rather than duplicates
        // a key that already exists.
        RegistryKey key = (RegistryKey)OpenRegistryKey(global::Microsoft.Win32.Registry.CurrentUser, AppInfo.RegPath, true);
        if (key == null)
        {
            key = (RegistryKey)OpenRegistryKey(global::Microsoft.Win32.Registry.CurrentUser, ResolveString(2606), true);
            key = (RegistryKey)CreateRegistryKey(key, AppInfo.RegCompany);
            key = (RegistryKey)CreateRegistryKey(key, AppInfo.RegProduct);
        }
        try
        {
            // A missing value makes GetValue return null, whose ToString throws, so the catch
            // turns that case into defaultValue too.
            return ReadRegistryValue(key, regValue).ToString();
        }
        catch (Exception)
        {
            return defaultValue;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetRegistryValueWithFallback(object keyPath, object valueName, object defaultValue)
    {
        // Looks in the 64-bit view of HKLM first and falls back to the 32-bit view only when the
        // subkey is absent there; on a 32-bit system both views are the same.
        RegistryKey key = (RegistryKey)OpenBaseRegistryKey(RegistryHive.LocalMachine, RegistryView.Registry64);
        key = (RegistryKey)OpenRegistrySubKey(key, keyPath);
        if (key == null)
        {
            key = (RegistryKey)OpenBaseRegistryKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            key = (RegistryKey)OpenRegistrySubKey(key, keyPath);
        }
        if (key == null)
        {
            return (string)defaultValue;
        }
        try
        {
            // The key was opened read-only; a missing value throws on ToString and lands in the
            // catch.
            return ReadRegistryValue(key, valueName).ToString();
        }
        catch
        {
            return (string)defaultValue;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetRegistryHKLM(string regValue, string defaultValue)
    {
        // Read-only open, but the creation path below opens the parent writable, which needs
        // machine-wide write access; without it the catch below answers.
        RegistryKey key = (RegistryKey)OpenRegistryKey(global::Microsoft.Win32.Registry.LocalMachine, AppInfo.RegPath, false);
        try
        {
            if (key == null)
            {
                key = (RegistryKey)OpenRegistryKey(global::Microsoft.Win32.Registry.LocalMachine, ResolveString(2606), true);
                key = (RegistryKey)CreateRegistryKey(key, AppInfo.RegCompany);
                key = (RegistryKey)CreateRegistryKey(key, AppInfo.RegProduct);
            }
            // A missing value gives the default.
            return ReadRegistryValue(key, regValue)?.ToString() ?? defaultValue;
        }
        catch (Exception ex)
        {
            // Reports the error in a modal box whose caption is a resource string from
            // ActPlugin.ResMan, then still returns the default so the caller carries on.
            ShowMessage(GetExceptionMessage(ex), GetResourceString(ActPlugin.ResMan, ResolveString(900)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return defaultValue;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetRegistryHKLM(
      string keyRoot,
      string regKey,
      string defaultValue)
    {
        // Unlike the two-argument overload, this one takes a caller-given path under HKLM, never
        // creates it, and answers defaultValue for a missing key, a missing value or any read
        // error.
        RegistryKey key = (RegistryKey)OpenRegistryKey(global::Microsoft.Win32.Registry.LocalMachine, keyRoot, false);
        if (key == null)
        {
            return defaultValue;
        }
        string result;
        try
        {
            object value = ReadRegistryValue(key, regKey);
            if (value != null)
            {
                result = value.ToString();
            }
            else
            {
                result = defaultValue;
            }
        }
        catch
        {
            result = defaultValue;
        }
        return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetRegistry(string regPath, string regValue)
    {
        // regPath is used as the value name and regValue as its data, written under
        // AppInfo.RegPath in the current-user hive; an absent key or a failed write is swallowed,
        // so the caller gets no signal.
        RegistryKey key = (RegistryKey)OpenRegistryKey(global::Microsoft.Win32.Registry.CurrentUser, AppInfo.RegPath, true);
        try
        {
            SetRegistryValue(key, regPath, regValue.ToString());
        }
        catch (Exception)
        {
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetHklmRegistryValue(object name, object value)
    {
        // Opening HKLM writable throws without machine-wide write access; that throw is
        // swallowed like a failed write.
        try
        {
            // Writes name under AppInfo.RegPath in HKLM, storing value in its string form.
            RegistryKey key = (RegistryKey)OpenRegistryKey(global::Microsoft.Win32.Registry.LocalMachine, AppInfo.RegPath, true);
            SetRegistryValue(key, name, value.ToString());
        }
        catch
        {
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetHklmRegistryValueWithFallback(object keyName, object value)
    {
        // Subkeys are opened for writing; without the right to write them, the failure is
        // swallowed.
        try
        {
            // Tries the 64-bit view first and the 32-bit view only if keyName is missing there; if
            // neither holds it, nothing is written.
            RegistryKey key = (RegistryKey)OpenBaseRegistryKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            key = (RegistryKey)OpenRegistryKey(key, keyName, true);
            if (key == null)
            {
                key = (RegistryKey)OpenBaseRegistryKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                key = (RegistryKey)OpenRegistryKey(key, keyName, true);
            }
            if (key == null)
            {
                return;
            }
            SetRegistryValue(key, keyName, value.ToString());
        }
        catch
        {
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string[] GetSubKeysHKLM(string keyRoot)
    {
        // Returns null for a missing key, otherwise the names of its direct subkeys, which may be
        // an empty array.
        RegistryKey key = (RegistryKey)OpenRegistryKey(global::Microsoft.Win32.Registry.LocalMachine, keyRoot, false);
        if (key == null)
            return null;
        return (string[])GetSubKeyNames2(key);
    }

    /// <summary>
    /// Each helper from here on wraps one library call and casts its object arguments, so a wrong
    /// argument type throws InvalidCastException at the cast.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object OpenRegistryKey(object key, object name, bool writable)
    {
        return ((RegistryKey)key).OpenSubKey((string)name, writable);
    }

    /// <summary>
    /// Passes the numeric id to ResourceProvider.KeyTable.YKQEsu4FIv and returns its result
    /// untouched; callers use it as a key path, value name or resource name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ResolveString(int id)
    {
        return ResourceProvider.KeyTable.YKQEsu4FIv(id);
    }

    /// <summary>
    /// CreateSubKey opens the subkey if it exists or creates it, and returns it writable.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object CreateRegistryKey(object key, object name)
    {
        return ((RegistryKey)key).CreateSubKey((string)name);
    }

    /// <summary>
    /// GetValue returns null, not an exception, when the value is absent.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ReadRegistryValue(object key, object name)
    {
        return ((RegistryKey)key).GetValue((string)name);
    }

    /// <summary>
    /// The view picks the 64-bit or 32-bit registry layout regardless of this process's bitness.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object OpenBaseRegistryKey(
      RegistryHive hive,
      RegistryView view)
    {
        return RegistryKey.OpenBaseKey(hive, view);
    }

    /// <summary>
    /// This OpenSubKey overload opens read-only and returns null for a missing subkey.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object OpenRegistrySubKey(object key, object name)
    {
        return ((RegistryKey)key).OpenSubKey((string)name);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetExceptionMessage(object exception)
    {
        return ((Exception)exception).Message;
    }

    /// <summary>
    /// GetString returns null when the resource name is not found.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetResourceString(object resourceManager, object name)
    {
        return ((ResourceManager)resourceManager).GetString((string)name);
    }

    /// <summary>
    /// Blocks until the user closes the box.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static DialogResult ShowMessage(
      object text,
      object caption,
      MessageBoxButtons buttons,
      MessageBoxIcon icon)
    {
        return MessageBox.Show((string)text, (string)caption, buttons, icon);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetRegistryValue(object key, object name, object value)
    {
        ((RegistryKey)key).SetValue((string)name, value);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetSubKeyNames2(object key)
    {
        return ((RegistryKey)key).GetSubKeyNames();
    }
}
