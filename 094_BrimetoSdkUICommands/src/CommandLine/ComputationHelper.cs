namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    using Brimeto.Vce.Alignment;
    using Brimeto.Vce.Alignment.Linestring;
    using Brimeto.Vce.Alignment.Units;
    using Brimeto.Vce.Construction.Components;
    using Brimeto.Vce.Envelopes;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Geometry.Polyline;
    using Brimeto.Vce.Graphics;
    using Brimeto.Vce.Interfaces;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.Core;
    using Brimeto.Vce.Interfaces.Core.Bases;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.Surface;

    /// <summary>
    /// This class contains helper methods for converting entities
    /// and switching horizontal line markings
    /// </summary>
    public static class ComputationHelper
    {
        /// <summary>
        /// Converts any entity to a linestring
        /// </summary>
        /// <param name="project">A VCE project</param>
        /// <param name="container">An entity container</param>
        /// <param name="originalEntitySerial">An original entity serial</param>
        /// <param name="normalizeNegativeZocs">If set to true normalize negative zocs</param>
        /// <returns>An entity serial</returns>
        public static uint ConvertEntityToLinestring(IProject project, IMemberManagement container, uint originalEntitySerial, bool normalizeNegativeZocs = true)
        {
            var originalEntity = ((IProjectInternals)project).Concordance.Lookup(originalEntitySerial);

            var linestring = (Linestring)container.Add(typeof(Linestring));
            ((ILinestringModifier)originalEntity).ModifyLinestring((ILinestringTarget)linestring);

            var normal = linestring.Normal;
            if (normal.Z == -1 && normalizeNegativeZocs)
            {
                linestring.ConvertToWCSfromNegativeZocs();
            }

            project.ReplaceEntity(originalEntity.SerialNumber, new uint[] { linestring.SerialNumber });

            return linestring.SerialNumber;
        }

        /// <summary>
        /// Sets horizontal line marking if lmos is not null and showMarking is false
        /// </summary>
        /// <param name="lmos">Marking object.</param>
        /// <param name="showMarking">Show Marking.</param>
        public static void ShowHorizontalMarking(ILineMarkingOverrideSupport lmos, ref bool showMarking)
        {
            if (lmos != null)
            {
                if (showMarking == false)
                {
                    lmos.LineMarkingOverride.OverrideShowHorizontalLineEndPointMarkers(true);
                    lmos.LineMarkingOverride.OverrideShowHorizontalSegmentEndPointMarkers(true);
                    lmos.LineMarkingOverride.OverrideShowHorizontalSegmentEndPointLabels(true);
                    showMarking = true;
                }

                return;
            }

            showMarking = false;
        }

        /// <summary>
        /// Hides horizontal line marking if lmos is not null and showMarking is true
        /// </summary>
        /// <param name="lmos">Marking object.</param>
        /// <param name="showMarking">Show marking.</param>
        public static void HideHorizontalMarking(ILineMarkingOverrideSupport lmos, ref bool showMarking)
        {
            if (lmos != null && showMarking)
            {
                lmos.LineMarkingOverride.OverrideShowHorizontalLineEndPointMarkers(false);
                lmos.LineMarkingOverride.OverrideShowHorizontalSegmentEndPointMarkers(false);
                lmos.LineMarkingOverride.OverrideShowHorizontalSegmentEndPointLabels(false);
            }

            showMarking = false;
        }
    }
}
