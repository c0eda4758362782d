#region Namespaces

using System.Collections.Generic;
using System.Drawing;
using Brimeto.Vce.Graphics;

#endregion

namespace Brimeto.Sdk.UI
{
  /// <summary>
  ///   Color picker used to select a color to be used by a specific command.
  /// </summary>
    public interface IColorPicker : ICustomControl
    {
        /// <summary>
        ///   The selected color
        /// </summary>
        Color SelectedColor { get; set; }

        /// <summary>
        /// Indicates whether the color <see cref="ColorsStandardAndSystem"/>Color.ByBlock</see> is included in the color matrix.
        /// </summary>
        bool IncludeByBlockColor { get; set; }

        /// <summary>
        /// Indicates whether the color <see cref="ColorsStandardAndSystem"/>Color.ByLayer</see> is included in the color matrix.
        /// </summary>
        bool IncludeByLayerColor { get; set; }

        /// <summary>
        /// Collection of custom color items presented in the appropriate manner in the color matrix/picker.
        /// </summary>
        List<ICustomColorItem> CustomColorItems { get; set; }

        /// <summary>
        ///   Function to open the standard Windows form for a specific color.
        /// </summary>
        System.Func<Color, bool> ColorPickerDialogFunc { get; set; }
    }
}
