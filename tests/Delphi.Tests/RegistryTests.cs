using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Delphi.Tests
{
    public class RegistryTests
    {
        private const string BaseKey = "Software\\Brimeto\\Brimeto RoadLink\\7.6";

        // Job: the settings registry. A user value is read back for the user; a value the user
        // does not have is seen through to the machine's key; a value nowhere gives the default.
        [Fact]
        public void UserSettingsSeeThroughToMachineSettings()
        {
            string userName = "DelphiTestUser" + Guid.NewGuid().ToString("N");
            string machineName = "DelphiTestMachine" + Guid.NewGuid().ToString("N");
            // Mono keeps the machine registry under /etc/mono/registry; where that cannot be
            // written (not root), only the user half of the job is checked.
            bool machineWritable = true;
            try
            {
                using (RegistryKey machine = Registry.LocalMachine.CreateSubKey(BaseKey))
                    machine.SetValue(machineName, "from machine");
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is System.Security.SecurityException || e is IOException)
            {
                machineWritable = false;
            }
            try
            {
                Regstry2.Units.Regstry2.WriteRegistryStringUSER(userName, "from user");

                Assert.Equal("from user", Regstry2.Units.Regstry2.ReadRegistryStringUSER(userName, "default"));
                if (machineWritable)
                    Assert.Equal("from machine", Regstry2.Units.Regstry2.ReadRegistryStringUSER(machineName, "default"));
                Assert.Equal("default", Regstry2.Units.Regstry2.ReadRegistryStringUSER("DelphiTestAbsent" + Guid.NewGuid().ToString("N"), "default"));
                // The machine reader does not see the user's value.
                Assert.Equal("default", Regstry2.Units.Regstry2.ReadRegistryStringLOCAL(userName, "default"));
            }
            finally
            {
                if (machineWritable)
                    using (RegistryKey machine = Registry.LocalMachine.OpenSubKey(BaseKey, true))
                        machine?.DeleteValue(machineName, false);
                using (RegistryKey user = Registry.CurrentUser.OpenSubKey(BaseKey, true))
                    user?.DeleteValue(userName, false);
            }
        }
    }
}
