// Stands in for the string-hiding helper the protected build carries (named 'FSeY6IIdODCnz' by it), used by the typed
// data set's IndividualRegionMassEarthworks table. The hidden strings stay hidden: D decodes nothing and gives back the
// text it is handed, so that table's columns keep their hidden names.
internal static class FSeY6IIdODCnz
{
    internal static string D(string hidden) => hidden;
}
