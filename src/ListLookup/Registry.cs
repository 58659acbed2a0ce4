using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace ListLookup
{
    /// <summary>
    /// Reads and writes the settings of the add-on in the registry.
    /// </summary>
    public class Registry
    {
        #region Public Methods

        /// <summary>
        /// GetRegistry
        /// </summary>
        public static string GetRegistry(string regValue, string defaultValue)
        {
            RegistryKey rk = null;
            rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(AppInfo.RegPath, true);

            // The registry key does not exist yet, create it
            if (rk == null)
            {
                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey((string)StringTable.LocalizedStrings.RUik9c6kSm(2606), true);
                // This creates the company key and then the product key beneath it. A newly
                // created key holds no values, so the read below returns defaultValue.
                rk = rk.CreateSubKey(AppInfo.RegCompany);
                rk = rk.CreateSubKey(AppInfo.RegProduct);
            }

            // Registry is open, get value
            try
            {
                // GetValue returns null for a missing value, so ToString throws and the catch
                // returns defaultValue; any other read failure ends the same way.
                return rk.GetValue(regValue).ToString();
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// GetRegistryFromBothViews
        /// </summary>
        internal static string GetRegistryFromBothViews(string keyPath, string regValue, string defaultValue)
        {
            RegistryKey rk = null;
            // The 64-bit view is tried first. The 32-bit view is opened only when keyPath is
            // absent there, so a key present in both views is read from the 64-bit one.
            rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            rk = rk.OpenSubKey(keyPath);
            if (rk == null)
            {
                rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                rk = rk.OpenSubKey(keyPath);
            }

            // The registry is not open
            if (rk == null)
            {
                return defaultValue;
            }

            // Registry is open, get value
            try
            {
                return rk.GetValue(regValue).ToString();
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// GetRegistryHKLM
        /// </summary>
        public static string GetRegistryHKLM(string regValue, string defaultValue)
        {
            RegistryKey rk = null;

            rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(AppInfo.RegPath, false);

            try
            {
                // The registry key does not exist yet, create it
                if (rk == null)
                {
                    rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey((string)StringTable.LocalizedStrings.RUik9c6kSm(2606), true);
                    rk = rk.CreateSubKey(AppInfo.RegCompany);
                    rk = rk.CreateSubKey(AppInfo.RegProduct);
                }

                // Registry is open, get value; a missing value gives defaultValue
                string val = rk.GetValue(regValue)?.ToString() ?? defaultValue;
                return val;
            }
            catch (Exception exc)
            {
                // Unlike the other readers, a failed read here shows an error box to the user
                // before returning defaultValue. A key that cannot be opened or created, for
                // example without the right to write machine-wide, also lands here.
                System.Windows.Forms.MessageBox.Show
                (
                    exc.Message,
                    ActPlugin.ResMan.GetString("RegistryOpenError"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return defaultValue;
            }
        }

        /// <summary>
        /// GetRegistryHKLM
        /// </summary>
        public static string GetRegistryHKLM(string keyRoot, string regKey, string defaultValue)
        {
            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyRoot, false);

            // The registry is not open
            if (rk == null)
            {
                return defaultValue;
            }

            // Registry is open, get value
            try
            {
                object rkObj = rk.GetValue(regKey);
                // A missing value is handled here without an exception, so only failures inside
                // GetValue reach the catch.
                if (rkObj == null)
                {
                    return defaultValue;
                }
                return rkObj.ToString();
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// SetRegistry
        /// </summary>
        public static void SetRegistry(string regPath, string regValue)
        {
            // This writes only to an existing key. When the key is absent, nothing is created and
            // the caller gets no sign of it. Write errors are also swallowed.
            RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(AppInfo.RegPath, true);

            // The registry is not open
            if (rk == null)
            {
                return;
            }

            // Registry is open, write out values
            try
            {
                rk.SetValue(regPath, regValue.ToString());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// SetRegistryHKLM
        /// </summary>
        internal static void SetRegistryHKLM(string regPath, object data)
        {
            // The machine-wide key must already exist, and the user must be allowed to write it.
            // Otherwise the value is silently not written. The data is always stored as its
            // string form.
            try
            {
                RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(AppInfo.RegPath, true);

                // The registry is not open
                if (rk == null)
                {
                    return;
                }

                // Registry is open, write out values
                rk.SetValue(regPath, data.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// SetRegistryBothViews
        /// </summary>
        internal static void SetRegistryBothViews(string regPath, object data)
        {
            RegistryKey rk = null;
            // This follows the same 64-then-32-bit order as GetRegistryFromBothViews. regPath is
            // used both as the subkey path and as the value name. The key is opened for writing,
            // and a user without the right to write it gets no error, as with SetRegistryHKLM.
            try
            {
                rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                rk = rk.OpenSubKey(regPath, true);
                if (rk == null)
                {
                    rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    rk = rk.OpenSubKey(regPath, true);
                }

                if (rk != null)
                {
                    rk.SetValue(regPath, data.ToString());
                }
            }
            catch
            {
            }
        }

        public static string[] GetSubKeysHKLM(string keyRoot)
        {
            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyRoot, false);
            if (rk == null)
            {
                // A missing key yields null rather than an empty array, so callers must check for
                // null before iterating.
                return null;
            }
            return rk.GetSubKeyNames();
        }
        #endregion Public Methods
    }
}
