// Stand-in for Bentley.ECObjects.Schema.RelationshipCardinality of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Globalization;

namespace Bentley.ECObjects.Schema
{
    /// <summary>How many instances may be at one end of a relationship: "(lower,upper)", upper N = many.</summary>
    public class RelationshipCardinality : IECRelationshipCardinality
    {
        public static readonly RelationshipCardinality ZeroOne = new RelationshipCardinality(0, 1);
        public static readonly RelationshipCardinality ZeroMany = new RelationshipCardinality(0, uint.MaxValue);

        public RelationshipCardinality(uint lower, uint upper)
        {
            LowerLimit = lower;
            UpperLimit = upper;
        }

        public uint LowerLimit { get; private set; }
        public uint UpperLimit { get; private set; }

        public static RelationshipCardinality Parse(string text)
        {
            string[] parts = text.Trim().TrimStart('(').TrimEnd(')').Split(',');
            if (parts.Length != 2)
                throw new FormatException("Cardinality must look like (0,1) or (0,N).");
            uint lower = uint.Parse(parts[0].Trim(), CultureInfo.InvariantCulture);
            string up = parts[1].Trim();
            uint upper = up == "N" || up == "n" ? uint.MaxValue : uint.Parse(up, CultureInfo.InvariantCulture);
            return new RelationshipCardinality(lower, upper);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0},{1})", LowerLimit, UpperLimit == uint.MaxValue ? "N" : UpperLimit.ToString(CultureInfo.InvariantCulture));
        }
    }
}
