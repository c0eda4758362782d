/*
 * Holds a list of colors and a list of numeric limits as two independent settable lists, with no
 * check that their lengths match.
 */
namespace GARTEBEX.UI.Reports
{
    using System.Collections.Generic;
    using System.Drawing;
    public class HeatmapColorSetting
    {
        private List<Color> m_Colors;

        public List<Color> Colors
        {
            get { return m_Colors; }
            set { m_Colors = value; }
        }

        private List<double> m_Limits;

        public List<double> Limits
        {
            get { return m_Limits; }
            set { m_Limits = value; }
        }
    }
}
