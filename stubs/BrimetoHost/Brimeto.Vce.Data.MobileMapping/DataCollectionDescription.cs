// Stand-in for Brimeto.Vce.Data.MobileMapping.DataCollectionDescription of the host application's SDK: how a capture device's data were collected.
namespace Brimeto.Vce.Data.MobileMapping
{
    public class DataCollectionDescription
    {
        /// <summary>The device's name as the collection system gives it (e.g. a camera's "backward").</summary>
        public string DeviceName { get; set; } = "";
    }
}
