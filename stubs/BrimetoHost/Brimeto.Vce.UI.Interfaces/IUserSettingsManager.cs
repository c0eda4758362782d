// Stand-in for Brimeto.Vce.UI.Interfaces.IUserSettingsManager of the host application's SDK: the user settings of the
// application, with the folders earlier versions kept theirs in.
using System.Collections.Generic;

namespace Brimeto.Vce.UI.Interfaces
{
    public interface IUserSettingsManager
    {
        IEnumerable<string> PreviousVersionSettingsFolders { get; }
    }
}
