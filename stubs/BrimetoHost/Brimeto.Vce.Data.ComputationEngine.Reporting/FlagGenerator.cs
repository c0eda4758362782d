// Stand-in for Brimeto.Vce.Data.ComputationEngine.Reporting.FlagGenerator of the host application's SDK: flags the project's members named in a computation's messages; the stand-in's members carry no flags.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.ComputationEngine.Reporting
{
    public static class FlagGenerator
    {
        public static void GenerateFlags(IProject project, IEnumerable<string> messages)
        {
        }
    }
}
