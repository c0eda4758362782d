// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryOrigin of the host application's SDK: where a run's trajectory version comes from.
namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public enum TrajectoryOrigin
    {
        Original,
        Registration,

        /// <summary>Generated in the project (by a registration).</summary>
        GeneratedInProject = Registration,

        /// <summary>Imported with the run's data.</summary>
        Imported = Original,
    }
}
