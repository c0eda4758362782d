using Brimeto.Vce.Data.TGO.RecordSections;
using Brimeto.Vce.Data.TDE.Sections;

namespace Brimeto.Vce.Data.TGO.RecordSections
{
/// <summary>
/// Cannot implement some section names has dashes in names.
/// Hence used this class. Another option is to use the
/// Underscore instead of "-".
/// </summary>
internal sealed class RecordSectionNames:SectionNames
{
    #region GeneralSection
    /// <summary>
    /// General_Units Section
    /// </summary>
    public const string General_Units = "Units";
    public const string KeyedInCoordinates_GridCoordGrid= "GridCoordGrid";
    public const string KeyedInCoordinates_GridCoordLazy = "GridCoordLazy";
    public const string KeyedInCoordinates_GridCoordLL = "GridCoordLL";
    #endregion
    /// <summary>
    /// Hides the scope
    /// </summary>
    private RecordSectionNames() { }

    
}
}
