// Stand-in for the host's product information: the product the runner stands in for, named by the runner's settings
// (appSettings ProductName and ProductVersion in BrimetoHost.Runner.exe.config); without them, the runner's own name and version.
using System.Globalization;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Host.Runner
{
    public class RunnerProductInfo : IProductInfoModel
    {
        public RunnerProductInfo(string productName, string productVersion)
        {
            var running = new RunningProductInfo();
            ProductName = string.IsNullOrEmpty(productName) ? running.ProductName : productName;
            ProductVersion = string.IsNullOrEmpty(productVersion) ? running.ProductVersion : double.Parse(productVersion, CultureInfo.InvariantCulture);
        }

        public string ProductName { get; }

        public double ProductVersion { get; }
    }
}
