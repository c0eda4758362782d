// The options key under which the highest/lowest point panel keeps the kind of point last chosen (the panel reads and
// saves it under this name).
namespace Brimeto.Vce.UI.ScanningCommands
{
    public partial class CreateHighestLowestPointFromScanCmd
    {
        public const string SelectionTypeOptions = "CreateHighestLowestPointFromScan.SelectionType";
    }
}
