using Borland.Delphi;

namespace DQMtype
{
    /// <summary>
    /// Line type record of the DQMtype unit. Its declaration is not in this part and the units here only hold it in fields, so it has no members.
    /// </summary>
    [TUnitName("DQMtype")]
    public struct linetyperec
    {
    }
}
