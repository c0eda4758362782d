using System.Windows.Forms;

namespace GARTEBEX.UI.Commands.Dorsatra
{
    // Shows a setting in the dialog's controls.
    public partial class ExportDorsatraSettingsDialog
    {
        /// <summary>Shows the setting's output types, distances and layer filter in the controls, without the controls' events
        /// writing back to it.</summary>
        private void SetControlValues(ExportDorsatraSetting setting)
        {
            // A null setting leaves the controls as they are.
            if (setting == null)
                return;
            // The earlier flag is saved and restored rather than cleared, so a caller that already
            // suppresses control events keeps suppressing them.
            bool ignore = _ignoreControlEvent;
            _ignoreControlEvent = true;

            var types = setting.OutputObjectTypes;
            outputIndividualElevationGrid.Checked = types.Contains(OutputObjectType.IndividualElevationGrid);
            outputLPCloud.Checked = types.Contains(OutputObjectType.IndependentLpPointCloud);
            outputARRIPoint.Checked = types.Contains(OutputObjectType.ArrinodePoint);
            outputDenchuDefault.Checked = types.Contains(OutputObjectType.DenchuDefault);
            outputDenchuForwardRef.Checked = types.Contains(OutputObjectType.DenchuForwardReference);
            outputCrossSection.Checked = types.Contains(OutputObjectType.Cross_Section);
            outputSlopeCrossSection.Checked = types.Contains(OutputObjectType.SlopeCrossSection);
            outputTSyurekan.Checked = types.Contains(OutputObjectType.IntensityContour);
            outputIntensityPointCloud.Checked = types.Contains(OutputObjectType.IntensityPointCloud);
            checkIndividualPtCloud.Checked = setting.OutputIndividualPointCloud;
            // The individual point cloud box can be changed only while the intensity point cloud
            // is checked.
            checkIndividualPtCloud.Enabled = outputIntensityPointCloud.Checked;
            selectOutputType.CheckState = StateOf(outputIndividualElevationGrid.Checked, outputLPCloud.Checked, outputARRIPoint.Checked);
            selectDesign.CheckState = StateOf(outputDenchuDefault.Checked, outputDenchuForwardRef.Checked);

            distancePixel.SetDistance(setting.CrossSectionStationInterval, _project);
            distanceLPDensity.SetDistance(setting.PixelSize, _project);

            selectDrawingLayer.Checked = setting.SelectUseLayer;
            selectAllLayers.Checked = !setting.SelectUseLayer;
            listFilter.Items.Clear();
            foreach (var filter in setting.LayerFilter)
                listFilter.Items.Add(filter);
            textFilter.Text = string.Empty;

            _ignoreControlEvent = ignore;
        }

        /// <summary>
        /// Returns Checked when all boxes are ticked, Unchecked when none are, and Indeterminate
        /// when they are mixed. For example, (true, false) gives Indeterminate. With no arguments
        /// it returns Checked, because "all" is tested first.
        /// </summary>
        private static CheckState StateOf(params bool[] boxes)
        {
            bool all = true, none = true;
            foreach (var b in boxes) { all &= b; none &= !b; }
            return all ? CheckState.Checked : none ? CheckState.Unchecked : CheckState.Indeterminate;
        }
    }
}
