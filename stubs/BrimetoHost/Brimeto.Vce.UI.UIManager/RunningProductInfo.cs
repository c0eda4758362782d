// Stand-in for the host application's product information (Brimeto.Sdk.Interfaces.UI.IProductInfoModel): the name and version
// of the program running (in the stand-in, the runner or test program).
using System.Reflection;

namespace Brimeto.Vce.UI.UIManager
{
    public class RunningProductInfo : Brimeto.Sdk.Interfaces.UI.IProductInfoModel
    {
        private static AssemblyName Program => (Assembly.GetEntryAssembly() ?? typeof(RunningProductInfo).Assembly).GetName();

        public string ProductName => Program.Name;

        /// <summary>The version as major.minor.</summary>
        public double ProductVersion => Program.Version.Major + Program.Version.Minor / 10.0;
    }
}
