/*
 * Draws orange overlay outlines for the cross-section command and runs validation over its input
 * controls. Both highlight methods first compare the drawing view's container serial number with a
 * sheet's serial number: the active sheet container or the selected result's BasicSheet. Other
 * views get no overlay. Both methods share the HighlightColor state and set it to orange before
 * each polyline. Each Verify method clears its control's error marker, then returns true when the
 * input is missing or NaN, setting the marker unless suppressErrors is set. InputParamAreValid
 * chains them with short-circuit ||, so the first failing check ends validation and a true result
 * means some input is invalid.
 */
using System;
using Brimeto.Sdk.Interfaces;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Brimeto.Vce;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.Hoops;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Alignment;
using Brimeto.Sdk.Surface;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.Geometry;
using Segment = Brimeto.Vce.Geometry.PolySeg.Segment.Segment;
using ARCSEG = Brimeto.Vce.Geometry.PolySeg.Segment.ARCSEG;
using Brimeto.Vce.UI.Options;
using Brimeto.Vce.Units;
using XmlNode = System.Xml.XmlNode;
using Brimeto.Sdk.Geometry;
using System.Linq;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Core.Extends;
using Brimeto.Vce.Core.Commands;
using Brimeto.Vce.Core.Extenions;

namespace GARTEBEX.UI.Commands
{
    public partial class TransformCrossSectionSheetTo3DCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// Outlines every rectangle from GetSheetCellAreas in the view. Drawing happens only when that view
        /// belongs to the same snap-in as GetActiveSheetContainer(), so other views get no overlay.
        /// </summary>
        private void HighlightOverlays(ref OverlayBag dynOverlayBag, ViewWindowBase viewWindow, uint id)
        {
            int detectionResultDataCnt, i;
            List<Point3D> vertices;

            // With no active sheet container there is nothing to match the view against, so no
            // outline is drawn at all.
            var cr = GetActiveSheetContainer();
            if (cr == null)
            {
                return;
            }

            // The `as` cast gives null when the view's container is not an ISnapIn; that case and
            // a differing serial number both skip drawing.
            var svw = ViewHelper.GetContainerForView(viewWindow) as Brimeto.Vce.Interfaces.SnapIn.ISnapIn;
            if (svw == null || cr.SerialNumber != svw.SerialNumber)
            {
                return;
            }

            var rects = new List<System.Drawing.RectangleF>();
            // GetSheetCellAreas fills the list it is given; if it adds nothing, the loop below
            // draws nothing.
            GetSheetCellAreas(rects);
            detectionResultDataCnt = rects.Count;

            HighlightColor = System.Drawing.Color.Orange;

            for (i = 0; i < detectionResultDataCnt; i++)
            {
                var resultRect = rects[i];
                // Five points close the outline by returning to the start corner. A rect with Left
                // 0, Top 0, Right 10, Bottom 5 gives (0,0), (0,5), (10,5), (10,0), (0,0).
                vertices = new List<Point3D> { new Point3D(resultRect.Left, resultRect.Top), new Point3D(resultRect.Left, resultRect.Bottom), new Point3D(resultRect.Right, resultRect.Bottom), new Point3D(resultRect.Right, resultRect.Top), new Point3D(resultRect.Left, resultRect.Top) };
                // Each cell becomes its own polyline in the bag, with a width taken from
                // EnvironmentGeneral.LineThicknessScale rather than a fixed value.
                dynOverlayBag.AddPolyline(vertices.ToArray(), HighlightColor.ToArgb(), EnvironmentGeneral.LineThicknessScale);
            }
        }
        /// <summary>
        /// Draws the overlays for the result at index selectedResultIndex in AutoDetectionResultDatas. It draws only in the view whose
        /// container serial matches that result's BasicSheet.
        /// </summary>
        private void HighlightLinesSelectedInReview(ref OverlayBag dynamicOverlays, ViewWindowBase viewWindow, uint id)
        {
            List<Point3D> vertices, linksVertics, targetsVertices;

            // Keeps selectedResultIndex inside the list bounds so ElementAt below cannot throw; a
            // negative index or a null list draws nothing.
            if (null == AutoDetectionResultDatas || selectedResultIndex < 0 || AutoDetectionResultDatas.Count <= selectedResultIndex)
            {
                return;
            }

            var svw = ViewHelper.GetContainerForView(viewWindow) as Brimeto.Vce.Interfaces.SnapIn.ISnapIn;
            var autoDetectionResultData = AutoDetectionResultDatas.ElementAt(selectedResultIndex);
            var curBasicSheet = autoDetectionResultData == null ? null : autoDetectionResultData.BasicSheet;
            // The cast to SnapInTransact throws if BasicSheet is some other type. A null result or
            // sheet gives a null key, and a null uint? never equals the view's serial number, so
            // the method returns.
            var basicSheetSnKey = curBasicSheet == null ? null : (uint?)((SnapInTransact)curBasicSheet).SerialNumber;
            if (svw == null || basicSheetSnKey != svw.SerialNumber)
            {
                return;
            }

            // The CL line is shown only while its control surfaceEntity has focus. The DL line below
            // likewise needs alignmentEntity to have focus.
            if (autoDetectionResultData.CLObject != null && surfaceEntity.Focused)
            {
                HighlightColor = System.Drawing.Color.Orange;
                // Only BeginPoint and EndPoint of the Segment are used, so the overlay is a single
                // two-point line between them.
                vertices = new List<Point3D> { ((Segment)autoDetectionResultData.CLObject).BeginPoint, ((Segment)autoDetectionResultData.CLObject).EndPoint };
                dynamicOverlays.AddPolyline(vertices.ToArray(), HighlightColor.ToArgb(), EnvironmentGeneral.LineThicknessScale);
            }

            if (autoDetectionResultData.DLObject != null && alignmentEntity.Focused)
            {
                HighlightColor = System.Drawing.Color.Orange;
                // Drawn the same way as the CL line: a two-point polyline from the segment's begin
                // point to its end point.
                linksVertics = new List<Point3D> { ((Segment)autoDetectionResultData.DLObject).BeginPoint, ((Segment)autoDetectionResultData.DLObject).EndPoint };
                dynamicOverlays.AddPolyline(linksVertics.ToArray(), HighlightColor.ToArgb(), EnvironmentGeneral.LineThicknessScale);
            }

            // The Area rectangle is outlined only when it is non-empty and the result has no
            // target objects; once TargetObjList has any entry, the rectangle is not drawn.
            if (!autoDetectionResultData.Area.IsEmpty && autoDetectionResultData.TargetObjList.Count == 0)
            {
                HighlightColor = System.Drawing.Color.Orange;
                targetsVertices = new List<Point3D> { new Point3D(autoDetectionResultData.Area.Left, autoDetectionResultData.Area.Top), new Point3D(autoDetectionResultData.Area.Left, autoDetectionResultData.Area.Bottom), new Point3D(autoDetectionResultData.Area.Right, autoDetectionResultData.Area.Bottom), new Point3D(autoDetectionResultData.Area.Right, autoDetectionResultData.Area.Top), new Point3D(autoDetectionResultData.Area.Left, autoDetectionResultData.Area.Top) };
                dynamicOverlays.AddPolyline(targetsVertices.ToArray(), HighlightColor.ToArgb(), EnvironmentGeneral.LineThicknessScale);
            }
        }
        private double CalculateGeneratedStepInterval()
        {
            // Without a project or its units there is no station format to read, so the interval
            // falls back to 0.
            var project = GetCurrentProject();
            if (project == null || project.Units == null)
            {
                return 0;
            }

            // Assumes project.Units.Station is a Brimeto.Vce.Units.Station with
            // StationFormatProperties. Any other type makes the cast throw.
            var stationFormatProperties = (StationFormatProperties)((Brimeto.Vce.Units.Station)project.Units.Station).Properties;
            // Feet and USFeet return fixed constants and ignore StationInterval.
            if (StationFormatType.Feet == stationFormatProperties.StationFormat)
            {
                return 11.811;
            }
            if (StationFormatType.USFeet == stationFormatProperties.StationFormat)
            {
                return 12;
            }
            else
            {
                if (StationFormatType.Standard == stationFormatProperties.StationFormat)
                {
                    // Only the Standard format uses the configured interval; for example, a
                    // StationInterval of 20 returns 20. Any format not listed here returns 0.
                    return stationFormatProperties.StationInterval;
                }
                return 0;
            }
        }
        private bool InputParamAreValid(bool suppressErrors = false)
        {
            // Every Verify method returns true on failure, so true here means invalid input. The
            // order is view, then alignments, then sheet settings. Checks after the first failure
            // are skipped, and their controls keep whatever error marker they already had.
            if (VerifyViewValid(suppressErrors) || VerifyAlignmentsValid(suppressErrors))
            {
                return true;
            }

            return VerifySheetSettingsValid(suppressErrors);
        }
        private bool VerifyViewValid(bool suppressErrors = false)
        {
            // A missing sheet container is reported through a message box rather than
            // statusProvider, since no single control holds the error.
            if (GetActiveSheetContainer() == null)
            {
                if (!suppressErrors)
                {
                    VceMessageBox.ShowError(StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Error_InvalidView);
                }
                return true;
            }
            return false;
        }
        private bool VerifyAlignmentsValid(bool suppressErrors = false)
        {
            // Runs horizontal, then vertical, then the detection layer check; the first one that
            // fails stops the rest.
            if (VerifyHorizontalAlignmentValid(suppressErrors) || VerifyVerticalAlignmentValid(suppressErrors))
            {
                return true;
            }

            return VerifyDetectionLayerValid(suppressErrors);
        }
        private bool VerifyHorizontalAlignmentValid(bool suppressErrors = false)
        {
            // Clearing the marker first removes a stale message from an earlier run. With
            // suppressErrors the check still fails but leaves the control unmarked.
            statusProvider.SetError(sheetPicker, string.Empty);
            // A selected serial number of 0 counts as no selection and fails the check.
            if (sheetPicker.SelectedSerialNumber().Equals(0u))
            {
                if (!suppressErrors)
                {
                    statusProvider.SetError(sheetPicker, StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Error_InvalidHorizontalAlignment);
                }
                return true;
            }
            return false;
        }
        private bool VerifyVerticalAlignmentValid(bool suppressErrors = false)
        {
            statusProvider.SetError(specifyLayerComboBox, string.Empty);
            // The unboxing cast needs SelectedValue to be a boxed uint. A null or differently
            // typed value throws here instead of failing validation.
            if ((uint)specifyLayerComboBox.SelectedValue == 0u)
            {
                if (!suppressErrors)
                {
                    statusProvider.SetError(specifyLayerComboBox, StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Error_InvalidVerticalAlignment);
                }
                return true;
            }
            return false;
        }
        private bool VerifyDetectionLayerValid(bool suppressErrors = false)
        {
            statusProvider.SetError(layerControl, string.Empty);
            // The layer is required only while transformModeRadioButton1 is checked. Otherwise an empty selection
            // passes.
            if (transformModeRadioButton1.Checked && layerControl.SelectedSerialNumber().Equals(0u))
            {
                if (!suppressErrors)
                {
                    statusProvider.SetError(layerControl, StrongTypedStringTable.AutoDetectionSettings_Error_InvalidLayer);
                }
                return true;
            }
            return false;
        }
        private bool VerifySheetSettingsValid(bool suppressErrors = false)
        {
            // The four layer checks read stationTextLayerControl, centerLineLayerControl,
            // datumLineLayerControl and datumLineTextLayerControl, in that order. Each one fails
            // on serial number 0 and uses the same invalid-layer message.
            if (VerifyRightBottomCurveLayerValid(suppressErrors) || VerifyLeftBottomCurveLayerValid(suppressErrors) ||
                VerifyRightCurbLayerValid(suppressErrors) || VerifyLeftCurbLayerValid(suppressErrors))
            {
                return true;
            }

            // Scales and counts are checked only after all four layers pass; the first NaN among
            // them stops the chain.
            if (VerifyHorizontalScaleValid(suppressErrors) || VerifyVerticalScaleValid(suppressErrors) ||
                VerifyNumOfColumnValid(suppressErrors) || VerifyNumOfRowValid(suppressErrors))
            {
                return true;
            }

            // When marginIndividualRadioButton is checked, only marginEvenEdit is validated. Otherwise the four margins marginBottomEdit, marginRightEdit, marginTopEdit
            // and marginLeftEdit are each checked, and the first NaN stops the chain.
            if (marginIndividualRadioButton.Checked)
            {
                if (VerifyDistanceEditValid(marginEvenEdit, suppressErrors))
                {
                    return true;
                }
            }
            else
            {
                if (VerifyDistanceEditValid(marginBottomEdit, suppressErrors) || VerifyDistanceEditValid(marginRightEdit, suppressErrors) ||
                    VerifyDistanceEditValid(marginTopEdit, suppressErrors) || VerifyDistanceEditValid(marginLeftEdit, suppressErrors))
                {
                    return true;
                }
            }

            // False is reached only when every layer, scale, count and margin check in the chosen
            // branch has passed.
            return false;
        }
        private bool VerifyRightBottomCurveLayerValid(bool suppressErrors = false)
        {
            statusProvider.SetError(stationTextLayerControl, string.Empty);
            // The layer checks for centerLineLayerControl, datumLineLayerControl and
            // datumLineTextLayerControl below follow the same pattern: clear the marker, then fail
            // on serial number 0.
            if (stationTextLayerControl.SelectedSerialNumber().Equals(0u))
            {
                if (!suppressErrors)
                {
                    statusProvider.SetError(stationTextLayerControl, StrongTypedStringTable.AutoDetectionSettings_Error_InvalidLayer);
                }
                return true;
            }
            return false;
        }
        private bool VerifyLeftBottomCurveLayerValid(bool suppressErrors = false)
        {
            statusProvider.SetError(centerLineLayerControl, string.Empty);
            if (centerLineLayerControl.SelectedSerialNumber().Equals(0u))
            {
                if (!suppressErrors)
                {
                    statusProvider.SetError(centerLineLayerControl, StrongTypedStringTable.AutoDetectionSettings_Error_InvalidLayer);
                }
                return true;
            }
            return false;
        }
        private bool VerifyRightCurbLayerValid(bool suppressErrors = false)
        {
            statusProvider.SetError(datumLineLayerControl, string.Empty);
            if (datumLineLayerControl.SelectedSerialNumber().Equals(0u))
            {
                if (!suppressErrors)
                {
                    statusProvider.SetError(datumLineLayerControl, StrongTypedStringTable.AutoDetectionSettings_Error_InvalidLayer);
                }
                return true;
            }
            return false;
        }
        private bool VerifyLeftCurbLayerValid(bool suppressErrors = false)
        {
            statusProvider.SetError(datumLineTextLayerControl, string.Empty);
            if (datumLineTextLayerControl.SelectedSerialNumber().Equals(0u))
            {
                if (!suppressErrors)
                {
                    statusProvider.SetError(datumLineTextLayerControl, StrongTypedStringTable.AutoDetectionSettings_Error_InvalidLayer);
                }
                return true;
            }
            return false;
        }
        private bool VerifyHorizontalScaleValid(bool suppressErrors = false)
        {
            statusProvider.SetError(horizontalScaleEdit, string.Empty);
            // NaN is the only rejected value; a zero or negative scale passes this check.
            if (double.IsNaN(horizontalScaleEdit.Value))
            {
                if (!suppressErrors)
                {
                    statusProvider.SetError(horizontalScaleEdit, StrongTypedStringTable.AutoDetection_Error_InvalidHorizontalScale);
                }
                return true;
            }
            return false;
        }
        private bool VerifyVerticalScaleValid(bool suppressErrors = false)
        {
            statusProvider.SetError(verticalScaleEdit, string.Empty);
            // As with the horizontal scale, only NaN fails, and the error goes on
            // verticalScaleEdit.
            if (double.IsNaN(verticalScaleEdit.Value))
            {
                if (!suppressErrors)
                {
                    statusProvider.SetError(verticalScaleEdit, StrongTypedStringTable.AutoDetection_Error_InvalidVerticalScale);
                }
                return true;
            }
            return false;
        }
        private bool VerifyNumOfColumnValid(bool suppressErrors = false)
        {
            statusProvider.SetError(columnCountEdit, string.Empty);
            // The count is read as a double and only NaN fails, so a value such as 0 or 2.5 passes
            // here.
            if (double.IsNaN(columnCountEdit.Value))
            {
                if (!suppressErrors)
                {
                    statusProvider.SetError(columnCountEdit, StrongTypedStringTable.AutoDetection_Error_InvalidNumOfColumn);
                }
                return true;
            }
            return false;
        }
        private bool VerifyNumOfRowValid(bool suppressErrors = false)
        {
            statusProvider.SetError(rowCountEdit, string.Empty);
            // Same rule as the column count: only NaN in rowCountEdit is rejected.
            if (double.IsNaN(rowCountEdit.Value))
            {
                if (!suppressErrors)
                {
                    statusProvider.SetError(rowCountEdit, StrongTypedStringTable.AutoDetection_Error_InvalidNumOfRow);
                }
                return true;
            }
            return false;
        }
        private bool VerifyDistanceEditValid(DistanceEdit distEdit, bool suppressErrors = false)
        {
            // Shared by every margin check, so each margin edit gets its own marker but the same
            // invalid-margin message.
            statusProvider.SetError(distEdit, string.Empty);
            // Reads Distance rather than Value; only NaN fails, so a zero or negative margin is
            // accepted.
            if ((double.IsNaN(distEdit.Distance)))
            {
                if (!suppressErrors)
                {
                    statusProvider.SetError(distEdit, StrongTypedStringTable.AutoDetection_Error_InvalidSheetMargin);
                }
                return true;
            }
            return false;
        }
    }
}
