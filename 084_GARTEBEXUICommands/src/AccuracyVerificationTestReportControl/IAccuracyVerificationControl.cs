using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.UI.Controls;
using GARTEBEX.UI.Reports.AccuracyVerificationTestReport;

namespace GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl
{
    /// <summary>
    /// The input panel of one kind of accuracy verification test report, as the report command's panel drives it (the panels
    /// implement it).
    /// </summary>
    public interface IAccuracyVerificationControl
    {
        Action<CoordinateEdit> ShowExtractDialog { get; set; }
        Func<IEnumerable<Point3D>, IEnumerable<Point3D>> ExtractTargetByCoordinate { get; set; }
        Action<bool> ShowHighlight { get; set; }
        List<Point3D> HighlightPoints { get; }
        Action<Control, string> SetErrorMessage { get; set; }
        void LoadSettings(ICommandSettings settings);
        void SaveSettings(ICommandSettings settings);
        void SetTolerances(IEnumerable<AccuracyVerificationTestTolerance> tolerances);
        bool ValidateInput(bool showError);
        bool SetDataToReport(AccuracyVerificationTestReportBase report);
    }
}
