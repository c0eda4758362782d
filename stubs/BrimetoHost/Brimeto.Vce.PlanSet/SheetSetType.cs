// Stand-in for Brimeto.Vce.PlanSet.SheetSetType of the host application's SDK: a kind of sheet set; Custom makes a sheet set
// of a given printed size in a plan set.
namespace Brimeto.Vce.PlanSet
{
    public class SheetSetType
    {
        public static SheetSetType Custom { get; } = new SheetSetType();

        /// <summary>A sheet set of the name and printed size (metres) in the plan set.</summary>
        public SheetSetBase CreateSheetSet(PlanSetSheetView planSet, string name, double width, double height, bool landscape, object[] parameters)
        {
            var sheetSet = (SheetSetBase)planSet.Add(typeof(SheetSetBase));
            sheetSet.Name = name;
            sheetSet.PrintedWidth = width;
            sheetSet.PrintedHeight = height;
            sheetSet.IsLandscape = landscape;
            return sheetSet;
        }
    }
}
