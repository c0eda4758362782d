using System;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// The dialog in which the user picks the properties to match or select by (PropertiesHelper.ShowPropertySelectDialog opens it).
    /// </summary>
    public interface IPropertiesSelector
    {
        /// <summary>
        /// Called when the user closes the dialog.
        /// </summary>
        Action EndSelect { get; set; }

        /// <summary>
        /// The entity whose properties the dialog offers.
        /// </summary>
        void SetEntity(ISnapIn entity);

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        void End();
    }
}
