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

            // The reader of the plug-in's own key tells of a missing value in a message box.
            var host = new Host();
            Win32Registry.LocalMachine.CreateSubKey(AppInfo.RegPath).Dispose();
            try
            {
                string value = null;
                host.WhileOpen(() => value = Registry.GetRegistryHKLM("NoSuchValue", "d"));
                Assert.Equal("d", value);
                Assert.Single(host.Messages, m => m.StartsWith("RegistryOpenError: "));
            }
            finally
            {
                Win32Registry.LocalMachine.DeleteSubKeyTree(AppInfo.RegPath);
            }
        }
    }
}
