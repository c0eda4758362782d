using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// When set, provides the Project to the control so that it can take actions
    /// with respect to proper project memory.
    /// </summary>
    public interface IEmbeddableControlProject
    {
        /// <summary>
        /// The equivalent Project to the EmbeddableControl.
        /// </summary>
        IProject Project { set; }
    }
}
