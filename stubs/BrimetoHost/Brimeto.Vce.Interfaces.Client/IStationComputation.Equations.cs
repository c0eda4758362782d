// Stand-in for Brimeto.Vce.Interfaces.Client.IStationComputation of the host application's SDK (continued): whether stations may carry equations.
namespace Brimeto.Vce.Interfaces.Client
{
    public partial interface IStationComputation
    {
        /// <summary>Whether the alignment's stations may be written with station equations.</summary>
        bool AreEquationsAllowed { get; }
    }
}
