namespace EVNETO.Catalog
{
    /// <summary>
    /// Mono's Windows Forms has no Control.DeviceDpi (.NET Framework 4.7): the catalogue form, which
    /// records its layout with the DPI it was saved at, reads the DPI of its own display surface.
    /// </summary>
    public partial class FormCatalog
    {
        internal new int DeviceDpi
        {
            get
            {
                using (var graphics = CreateGraphics())
                {
                    return (int)graphics.DpiX;
                }
            }
        }
    }
}
