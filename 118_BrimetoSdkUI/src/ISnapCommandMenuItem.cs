using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Provide extra members to choose submenu for a snap command.
    /// </summary>
    public interface ISnapCommandMenuItem
    {
        /// <summary>
        /// Result Callback
        /// </summary>
        EventHandler ResultCallBack { get; set; }

        /// <summary>
        /// Gets the snap command
        /// </summary>
        ISnapCommand SnapCommand { get; }

        /// <summary>
        /// Sub Menu
        /// </summary>
        string SubMenu { get; set; }

        /// <summary>
        /// Params
        /// </summary>
        object[] Params { get; set; }
    }
}
