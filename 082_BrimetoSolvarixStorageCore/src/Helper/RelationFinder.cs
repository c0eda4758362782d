/*
 * Converts RelationshipType values to and from cardinality strings such as "0..n", using a
 * dictionary that is rebuilt each time the Relationship property is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Helper
{
    public static class RelationFinder
    {
        private static Dictionary<RelationshipType, string> Relationship
        {
            get
            {
                return new Dictionary<RelationshipType, string>()
                {
                    {RelationshipType._0__1,"0..1" },
                    {RelationshipType._0__n,"0..n" },
                    {RelationshipType._1__1,"1..1"},
                    {RelationshipType._1__n,"1..n"}
                };
            }
        }

        /// <summary>
        /// The match ignores case, so "1..N" gives _1__n; unknown or null input falls back to
        /// _0__1.
        /// </summary>
        public static RelationshipType GetRelationshipType(string s)
        {
            var result = Relationship.FirstOrDefault(r => r.Value.Equals(s, StringComparison.InvariantCultureIgnoreCase));
            if (!string.IsNullOrEmpty(result.Value))
            {
                return result.Key;
            }
            return RelationshipType._0__1;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a value that is not one of the four mapped entries.
        /// </summary>
        public static string GetRelationString(RelationshipType relationType)
        {
            return Relationship[relationType];
        }
    }
}
