/*
 * Projection settings naming one preselected projection as a string.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Projection
{
    public class SolvarixProjectionPropertyModel : ProjectionPropertyModel
    {
        public string PreselectedProjection { get; set; }
    }
}
