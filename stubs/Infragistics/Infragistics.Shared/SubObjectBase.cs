// Stand-in for Infragistics.Shared.SubObjectBase of the Infragistics WinForms controls: the base of the controls' sub-objects
// (groups, items), here only the designer's resource marker.
namespace Infragistics.Shared
{
    public class SubObjectBase
    {
        /// <summary>Written by the designer so that localized resources are applied to the sub-object (kept, not used).</summary>
        public string ForceApplyResources { get; set; }
    }
}
