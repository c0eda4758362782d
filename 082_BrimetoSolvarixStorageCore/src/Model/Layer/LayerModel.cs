/*
 * Layer settings: id, name, visibility, priority, group, color, lock and vertical scale, with
 * defaults for a visible black layer named default at priority 1.
 */
using System.Drawing;

namespace Brimeto.Solvarix.Storage.Core.Model.Layer
{
    public class LayerModel
    {
        public string ExternalId { get; set; } = string.Empty;
        public string Name { get; set; } = "default";
        public bool Visibility { get; set; } = true;
        public int Priority { get; set; } = 1;
        /// <summary>
        /// Computed, not stored: a layer counts as frozen exactly when it is not visible, so
        /// setting Visibility also sets this.
        /// </summary>
        public bool Frozen => !Visibility;
        public string GroupId { get; set; } = string.Empty;
        public string GroupName { get; set; } = "Default";
        public Color LayerColor { get; set; } = Color.Black;
        public bool Locked { get; set; }
        public int VerticalScale { get; set; }
    }
}
