// Stand-in for the host's command-line command service (the UI SDK's ICommandLineCommandService) where the SDK's own,
// CommandLineCommandService, can't run: it finds the commands by MEF over the UI SDK's assembly, which holds WPF types
// that don't load under Mono. The runner finds the same commands itself and hands them in.
using System.Collections.Generic;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Geometry;

namespace Brimeto.Host.Runner
{
    public class RunnerCommandLineCommands : ICommandLineCommandService
    {
        public RunnerCommandLineCommands(IEnumerable<ICommandLineCommand> commands,
            IEnumerable<ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Point3D, ICoordinateEditControl>>> pointCommands)
        {
            Commands = commands;
            PointCommands = pointCommands;
        }

        public IEnumerable<ICommandLineCommand> Commands { get; }

        public IEnumerable<ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Point3D, ICoordinateEditControl>>> PointCommands { get; }
    }
}
