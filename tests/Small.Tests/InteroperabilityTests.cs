using System.IO;
using System.Linq;
using FenraLor.Interoperability;
using Xunit;

namespace Small.Tests
{
    // 098: with no provider folder set, the manager looks for "*.dps.dll" provider assemblies beside its own assembly.
    public class InteroperabilityTests
    {
        public class ProbeProvider : IDataProvider
        {
            public string ProviderType => "probe";
            public string DisplayName => "Probe";
            public string Version => "1";
            public bool Start(string parameters) => true;
            public void Stop() { }
        }

        [Fact]
        public void WithoutAFolderTheProvidersBesideTheManagerAreLoaded()
        {
            string folder = Path.GetDirectoryName(typeof(DataProviderManager).Assembly.Location);
            string provider = Path.Combine(folder, "Probe.dps.dll");
            File.Copy(typeof(ProbeProvider).Assembly.Location, provider, true);
            try
            {
                DataProviderManager.ProviderSearchFolder = null;
                using (var manager = new DataProviderManager(true))
                {
                    var info = Assert.Single(manager.GetDataProviderInfos());
                    Assert.Equal(("probe", "Probe"), (info.Type, info.Name));
                }
                Assert.Equal(folder, DataProviderManager.ProviderSearchFolder);
            }
            finally
            {
                File.Delete(provider);
            }
        }
    }
}
