/*
 * Carries a location rectangle and a grid spacing size as public fields.
 */
namespace Brimeto.Vis.UI.PdfCommands
{
    public class CGridData
    {
        public System.Windows.Rect m_oLocation;
        public System.Windows.Size m_oGridSpacing;
    }
}
