/*
 * Construct kinds with explicit, gapped values: 0 to 7, so_ variants at 12 to 16, a line at 33,
 * circles from 100, and a point at 1000.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Type of construct/search/proposed point.
    /// </summary>
    public enum ConstructType
    {
        parallel_construct = 0,
        normal_construct = 1,
        oblique_construct = 2,
        bearing_construct = 3,
        parallel_constructthroughpoint = 4,
        normal_constructthroughpoint = 5,
        oblique_constructthroughpoint = 6,
        bearing_constructthroughpoint = 7,
        so_parallel_construct = 12,
        so_oblique_construct = 14,
        so_parallel_constructthroughpoint = 16,
        Line_infinite = 33, // Used to denote a line.
        /// <summary>
        /// circles_min shares 100 with circle1_construct, so either name may be reported for that
        /// value.
        /// </summary>
        circles_min = 100,
        circle1_construct = 100,
        circle2_construct = 101,
        circle3_construct = 102,
        circle1_constructthroughpoint = 103,
        point_construct = 1000,
    }
}
