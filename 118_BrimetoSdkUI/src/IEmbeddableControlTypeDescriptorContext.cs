using System.ComponentModel;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// In order to get the full set of features for the ICommandUI, you expose your ITypedInterfaceEditData
    /// to the user via a getter in your ITypedInterfaceControl and ensure that it derives from this interface.
    /// This exposes that Element and all properties in it that you require.
    /// </summary>
    public interface IEmbeddableControlTypeDescriptorContext
    {
        /// <summary>
        /// Gets or sets the type descriptor context.
        /// </summary>
        ITypeDescriptorContext TypeDescriptorContext { get; set; }
    }
}
