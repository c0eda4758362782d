// Stand-in for Brimeto.Vce.Data.QualityFlagManager of the host application's SDK: the project's quality flags.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data
{
    public class QualityFlagManager : List<QualityMarkingFlag>
    {
        private static readonly ConditionalWeakTable<IProject, QualityFlagManager> managers = new ConditionalWeakTable<IProject, QualityFlagManager>();

        public static QualityFlagManager ProvideManager(IProject project) => managers.GetValue(project, p => new QualityFlagManager());
    }
}
