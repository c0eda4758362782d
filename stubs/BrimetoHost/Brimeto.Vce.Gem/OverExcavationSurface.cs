// Stand-in for Brimeto.Vce.Gem.OverExcavationSurface of the host application's SDK: a kind of triangulated surface, with the surface model's members.
namespace Brimeto.Vce.Gem
{
    public class OverExcavationSurface : Model3D
    {
        public OverExcavationSurface(uint serialNumber) : base(serialNumber) { }

        /// <summary>The user attribute keys a boundary's over-excavation depths (below existing and below finish) and its
        /// template's serial number are kept under.</summary>
        public const string OverExcavationExistingDepthAttributeKey = "OverExcavationExistingDepth";
        public const string OverExcavationFinishDepthAttributeKey = "OverExcavationFinishDepth";
        public const string OverExcavationTemplateAttributeKey = "OverExcavationTemplate";

        /// <summary>The serial numbers of the surface and of the strata surface the over-excavation is taken from (0: none).</summary>
        public uint ReferenceSurfaceSerialNumber { get; set; }
        public uint ReferenceStrataSurfaceSerialNumber { get; set; }

        /// <summary>Reads a boundary's over-excavation depths and template from its user attributes; what it doesn't carry is left as given.</summary>
        public static void GetOverExcavationDepths(Brimeto.Vce.Core.Components.Project project, Brimeto.Vce.Interfaces.SnapIn.IPolyseg boundary,
            ref double existingDepth, ref double finishDepth, ref IOverExcavationTemplate template)
        {
            if (!(boundary is Brimeto.Vce.Interfaces.SnapIn.ISnapIn snapIn))
                return;
            var attributes = Brimeto.Vce.Interfaces.SnapIn.SnapInUserAttributes.UserAttributes(snapIn);
            if (attributes.TryGetValue(OverExcavationExistingDepthAttributeKey, out object existing))
                existingDepth = (double)existing;
            if (attributes.TryGetValue(OverExcavationFinishDepthAttributeKey, out object finish))
                finishDepth = (double)finish;
            if (attributes.TryGetValue(OverExcavationTemplateAttributeKey, out object serial))
                template = project?.Concordance?.Lookup((uint)serial) as IOverExcavationTemplate;
        }

        /// <summary>The serial numbers of the existing and finish surfaces the over-excavation lies between (0: none).</summary>
        public uint ReferenceExistingSurfaceSerialNumber { get; set; }
        public uint ReferenceFinishSurfaceSerialNumber { get; set; }
    }
}
