using Borland.Delphi;

namespace Dec_Lang
{
    /// <summary>
    /// Language details record of the Dec_Lang unit. Its declaration is not in this part and the unit only holds it in a private field, so it has no members.
    /// </summary>
    [TUnitName("Dec_Lang")]
    public struct Lang_Details
    {
    }
}
