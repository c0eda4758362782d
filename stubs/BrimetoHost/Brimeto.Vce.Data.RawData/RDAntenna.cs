// Stand-in for Brimeto.Vce.Data.RawData.RDAntenna of the host application's SDK: the antenna record of a GNSS observation.


namespace Brimeto.Vce.Data.RawData
{
    public class RDAntenna
    {
        public AntennaInfoData Data { get; private set; }

        /// <summary>Keeps the antenna set-up; with notify false an existing one is kept.</summary>
        public void UpdateData(AntennaInfoData data, bool replace)
        {
            if (replace || Data == null)
                Data = data;
        }
    }
}
