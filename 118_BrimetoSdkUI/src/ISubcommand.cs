using System;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This class defines the place holder for Subcommand
    /// Additional information is provided for the subcommands definition.
    /// The current command is not complete.
    /// </summary>
    public interface ISubcommand
    {
        /// <summary>
        /// Define the Subcommand.
        /// 
        /// When the Subcommand is triggered this is attached by the UIcommandProcessor to provide a callback mechanism.
        /// </summary>
        void SetResultsCallback(EventHandler resultsCallback);

        /// <summary>
        /// Sets the Coordinate System
        /// 
        /// The System will only call this method if the Subcommand Uses the CSD attribute
        /// </summary>
        /// <param name="csd">Coordinate System Definition</param>
        void SetCoordinateSystem(ICoordinateSystemDefinition csd);
    }
}
