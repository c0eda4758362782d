/*
 * Holds the display settings (name, layer, line style, colour) of a line string.
 */
using Brimeto.Vce.Forms.Linestring;
using Brimeto.Vce.SnapIn.Settings;

namespace Brimeto.Sdk.FeatureExtraction
{
    public class LineStringSettings
    {
        public string Name;
        public uint Layer;
        public uint LineStyle;
        public System.Drawing.Color Color;

        /// <summary>
        /// Null in gives null out; each field is copied by hand, so a field added to the class must
        /// be added here too.
        /// </summary>
        public static LineStringSettings Copy(LineStringSettings lsSettings)
        {
            if (lsSettings == null)
                return null;

            return new LineStringSettings
            {
                Name = lsSettings.Name,
                Layer = lsSettings.Layer,
                LineStyle = lsSettings.LineStyle,
                Color = lsSettings.Color
            };
        }


    }
}
