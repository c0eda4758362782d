// Stand-in for Bentley.ECObjects.Schema.StrengthType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public enum StrengthType
    {
        Referencing = 0,
        Holding = 1,
        Embedding = 2,
        referencing = Referencing,
        holding = Holding,
        embedding = Embedding,
    }
}
