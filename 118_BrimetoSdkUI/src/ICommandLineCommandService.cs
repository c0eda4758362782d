using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Service module enabling resolution of the most common commands.
    /// </summary>
    public interface ICommandLineCommandService
    {
        /// <summary>
        /// Gets all commands.
        /// </summary>
        IEnumerable<ICommandLineCommand> Commands { get; }
        /// <summary>
        /// Gets all point commands.
        /// </summary>
        IEnumerable<ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Brimeto.Vce.Geometry.Point3D, ICoordinateEditControl>>> PointCommands { get; }

    }
} 
