using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using Brimeto.CoreX.CSD;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Implementation of a <see cref="ICommandLineCommandService" />
    /// </summary>
    public class CommandLineCommandService : ICommandLineCommandService
    {
        /// <summary>
        /// Command line style commands that belong to this service
        /// </summary>
        [ImportMany]
        protected IEnumerable<ICommandLineCommand> m_Commands;

        /// <summary>
        /// Point based commands that belong to this service
        /// </summary>
        [ImportMany]
        protected IEnumerable<ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Point3D, ICoordinateEditControl>>>
            m_PointCommands;

        /// <summary>
        /// Command line style commands that belong to this service
        /// </summary>
        public IEnumerable<ICommandLineCommand> Commands => m_Commands;

        /// <summary>
        /// Point based commands that belong to this service
        /// </summary>
        public IEnumerable<ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Point3D,
            ICoordinateEditControl>>> PointCommands
            => m_PointCommands;

        /// <summary>
        /// Constructor with additional commands that will be included as well
        /// </summary>
        /// <param name="additionalCommands">Command line style commands added to the imported ones</param>
        /// <param name="transparentCommands">Point based commands added to the imported ones</param>
        public CommandLineCommandService(IEnumerable<ICommandLineCommand> additionalCommands = null,
            IEnumerable<ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Point3D,
                ICoordinateEditControl>>> transparentCommands = null)
        {
            var container = new CompositionContainer(new AssemblyCatalog(typeof(CommandLineCommandService).Assembly));
            container.SatisfyImportsOnce(this);
            if (additionalCommands != null)
                m_Commands = additionalCommands.Union(m_Commands);
            if (transparentCommands != null)
                m_PointCommands = transparentCommands.Union(m_PointCommands);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandAssemblies">Assemblies whose commands are imported as well</param>
        public CommandLineCommandService(IEnumerable<Assembly> commandAssemblies)
        {
            var cat = new AggregateCatalog();
            cat.Catalogs.Add(new AssemblyCatalog(typeof(CommandLineCommandService).Assembly));
            foreach (var asm in commandAssemblies)
                cat.Catalogs.Add(new AssemblyCatalog(asm));
            var container = new CompositionContainer(cat);
            container.SatisfyImportsOnce(this);
            
        }
    }
}
