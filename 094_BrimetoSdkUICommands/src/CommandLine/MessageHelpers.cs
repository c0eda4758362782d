using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    // The information messages DivideLine reports.
    internal static class MessageHelpers
    {
        /// <summary>The message that the line was divided: into how many parts, of what length.</summary>
        public static string DivideLine(int divideNumber, double divideLength, ISnapIn line)
            => string.Format(StringTable.DivideLine_Execute_ObjectsAreDivided, divideNumber, divideLength);

        /// <summary>Hands an information message about an entity and the entities made from it to the host's message pane; the host
        /// view is not here, so it goes to the trace.</summary>
        public static void FireInformationMessage(this IModelEventsObservables events, ISnapIn entity, uint[] serialNumbers, string message)
            => System.Diagnostics.Trace.TraceInformation(message);
    }
}
