// Stands in for DortevioUS.DortevioConstructionConfig.Utilities.Constants of the construction configuration library:
// the kind of unit a value is shown in, as 089's Excel report passes it with a cell's display value.
namespace DortevioUS.DortevioConstructionConfig.Utilities
{
    public static class Constants
    {
        public enum UnitTypes
        {
            Volume,
        }
    }
}
