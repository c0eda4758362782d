using System.Threading.Tasks;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// ITabLicenseService
    /// </summary>
    public interface ITabLicenseService
    {
        /// <summary>
        /// LaunchLicenseManagerAction
        /// </summary>
        /// <returns>Task</returns>
        Task LaunchLicenseManagerAction();

        /// <summary>
        /// IsTabEverVisible
        /// </summary>
        /// <param name="tabKey">Tab Key</param>
        /// <returns>bool</returns>
        bool IsTabEverVisible(string tabKey);

        /// <summary>
        /// Licensing is asked about per tab key, apart from whether the tab is ever visible.
        /// </summary>
        bool IsTabLicensed(string tabKey);
    }
}
