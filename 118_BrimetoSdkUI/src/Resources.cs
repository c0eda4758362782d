using System;
using System.IO;

namespace Brimeto.Sdk.UI.Resources
{
    /// <summary>
    /// The project's resources its controllers name (no resource file of them is in the project): the paths of
    /// their icons, found in the Icons folder of the application.
    /// </summary>
    internal static class Resources
    {
        internal static string SelectEntityControllerImage =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Icons", "SelectEntityController.png");
    }
}
