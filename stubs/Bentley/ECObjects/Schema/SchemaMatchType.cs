// Stand-in for Bentley.ECObjects.Schema.SchemaMatchType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    /// <summary>
    /// LatestCompatible is 0: the class editor's factory files a schema under construction with match
    /// type 0 in the "Name.MM.mm.ecschema.xml" form, the key its file locater looks for.
    /// </summary>
    public enum SchemaMatchType
    {
        LatestCompatible = 0,
        Exact = 1,
        Latest = 2,
        LatestWriteCompatible = 3,
    }
}
