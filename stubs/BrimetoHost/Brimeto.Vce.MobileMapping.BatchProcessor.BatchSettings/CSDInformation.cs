// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings.CSDInformation of the host application's SDK: the coordinate system of a batch, as its CSIB text.
namespace Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings
{
    public class CSDInformation
    {
        public CSDInformation()
        {
        }

        public CSDInformation(string csib)
        {
            CSIB = csib;
        }

        public string CSIB { get; set; }
    }
}
