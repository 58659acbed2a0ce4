/*
 * Tests the plug-in's registry helpers, both the per-user writer and reader under AppInfo.RegPath
 * and the machine-wide readers. Each reader must fall back to the caller's default when the key or
 * value is absent. Each test creates the keys it needs and deletes them in finally.
 */
using Xunit;
using Win32Registry = Microsoft.Win32.Registry;

namespace ListLookup.Tests
{
    public class RegistryTests
    {
        [Fact]
        public void SettingRoundTripsUnderTheUsersKey()
        {
            Win32Registry.CurrentUser.CreateSubKey(AppInfo.RegPath).Dispose();
            try
            {
                Registry.SetRegistry("LastField", "Company");
                Assert.Equal("Company", Registry.GetRegistry("LastField", "Name"));
                // A value that was never written returns the supplied default.
                Assert.Equal("Name", Registry.GetRegistry("NoSuchValue", "Name"));
            }
            finally
            {
                Win32Registry.CurrentUser.DeleteSubKeyTree(AppInfo.RegPath);
            }
        }

        [Fact]
        public void MachineWideReadersGiveTheirDefaults()
        {
            Assert.Equal("d", Registry.GetRegistryHKLM(@"Software\NoSuchProduct", "Value", "d"));
            Assert.Null(Registry.GetSubKeysHKLM(@"Software\NoSuchProduct"));

            // The reader of the plug-in's own key gives the default for a missing value without a
            // message box, and for an absent key (whose parent, string 2606, is absent here too)
            // without throwing.
            var host = new Host();
            string value = null;
            Win32Registry.LocalMachine.CreateSubKey(AppInfo.RegPath).Dispose();
            try
            {
                // The plug-in's own machine-wide reader runs while the Host is open; a missing
                // value yields the default and records no message.
                host.WhileOpen(() => value = Registry.GetRegistryHKLM("NoSuchValue", "d"));
                Assert.Equal("d", value);
                Assert.Empty(host.Messages);
            }
            finally
            {
                Win32Registry.LocalMachine.DeleteSubKeyTree(AppInfo.RegPath);
            }
            value = null;
            // After the key is deleted, the same call must still return the default rather than
            // throw.
            host.WhileOpen(() => value = Registry.GetRegistryHKLM("NoSuchValue", "d"));
            Assert.Equal("d", value);
        }
    }
}
