using Brimeto.Vce.Interfaces;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Implement this interface in the same class extending ExtensionBase
    /// </summary>
    public interface ICommandExtension
    {
        /// <summary>
        /// Indicates if the commands of this extension can save the view windows
        /// such as twoD, threeD, elevation, level, and others.
        /// The default behaviour is to NOT save the widows.
        /// To save the windows, implement this property to return <c>true</c>.
        /// </summary>
        bool SaveViewWindows { get; set; }
    }
}
