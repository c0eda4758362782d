using Brimeto.Vce.License;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// CAD-1068  Commands worked on ISnapCommand must also support ILicense.
    /// </summary>
    public interface ISnapCommand : ILicense
    {
        /// <summary>
        /// Caption
        /// </summary>
        string Caption { get; }

        /// <summary>
        /// Key
        /// </summary>
        string Key { get; }
    }
}
