// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IViewFilter of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A view filter: which layers and entity types a view shows.</summary>
    public interface IViewFilter
    {
        uint SerialNumber { get; }

        /// <summary>Which member types the filter shows.</summary>
        ImitationTypeOverrideCollection ImitationTypeOverrides { get; }

        /// <summary>Which layers the filter shows.</summary>
        LayerOverrideCollection LayerOverrides { get; }

        /// <summary>A filter the user can't change (the host's own).</summary>
        bool IsReadOnly { get; }
    }
}
