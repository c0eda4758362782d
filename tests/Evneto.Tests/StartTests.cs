using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVNETO.Common.EVNETOApp;
using Xunit;

namespace Evneto.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartUnpacksTheSettingsAndFindsTheDatabases()
        {
            var windows = Host.Run("EleVersion", w => DialogResult.OK, out var error);

            Assert.Null(error);
            // The version window opens, and no start-up error box before it.
            Assert.Equal("IJCAD Electrical バージョン情報", windows.Single().Title);
            Assert.True(File.Exists(Path.Combine(Host.AppData, "Profile", "System.profile")));
            Assert.True(File.Exists(Path.Combine(Host.AppData, "Properties", "User.ini")));
            // The manager database is expected directly under AppData, not under Properties.
            Assert.Equal(Path.Combine(Host.AppData, "EVNETO_Manager.sqlite3"), SystemManager.Instance.ManagerDBPath);
            Assert.True(File.Exists(SystemManager.Instance.MasterDBPath));
            Assert.True(File.Exists(SystemManager.Instance.CatalogDBPath));
            Assert.True(SystemManager.Instance.Authorize);
        }
    }
}
