// Stand-in for Brimeto.Vce.UI.Interfaces.ICommandSubControl of the host application's SDK: a control an export command embeds
// to gather the exporter's own input (members the parts call).
using System.Collections;
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Vce.UI.Interfaces
{
    public interface ICommandSubControl
    {
        /// <summary>The input the exporter is started with, as the control holds it.</summary>
        IExportInputData SubControlData { get; }

        /// <summary>Shows the errors the exporter found in that input (none where null).</summary>
        void SetErrors(IDictionary errorList);
    }
}
