/*
 * Each constant serves both as a control's Name and as the prefix for its resource entries, so
 * changing a value requires matching resource entries.
 */
namespace GARTEBEX.UI.Commands
{
  partial class ExportToTrendPointCmdUI
  {
    #region Dialog controls definitions
    //
    //
    //

    private const string commandDialogControlName = "ExportToTrendPointCmdUI";
    /// <summary>
    /// Used as the explorer bar's SettingsKey.
    /// </summary>
    private const string commandDialogControlSettingsKey = "GARTEBEX.UI.Commands.ExportToTrendPointCmd";
    private const string commandDialogControlButtonPanel = "ButtonPanel";
    private const string commandDialogControlButtonCancel = "Cancel";
    private const string commandDialogControlButtonOk = "Ok";

    private const string commandDialogControlSettingsGroup1Container = "commandDialogControlSettingsGroup1Container";
    private const string commandDialogControlSettingsGroup1Name = "commandDialogControlSettingsGroup1Name";
    private const string commandDialogControlSettingsGroup1LabelFile = "commandDialogControlSettingsGroup1LabelFile";

    private const string commandDialogControlSettingsGroup2Container = "commandDialogControlSettingsGroup2Container";
    private const string commandDialogControlSettingsGroup2Name = "commandDialogControlSettingsGroup2Name";
    /// <summary>
    /// The value ends in "LabelTin"; lookups use this value, not the constant's name.
    /// </summary>
    private const string commandDialogControlSettingsGroup2LabelTriangulation = "commandDialogControlSettingsGroup2LabelTin";
    private const string commandDialogControlSettingsGroup2LabelPoints = "commandDialogControlSettingsGroup2LabelPoints";
    private const string commandDialogControlSettingsGroup2LabelPointClouds = "commandDialogControlSettingsGroup2LabelPointClouds";

    /// <summary>
    /// Index 0 names the output file browse control.
    /// </summary>
    private static string[] commandDialogControlSettingsGroup1Fields = { "fileName" };
    /// <summary>
    /// Indices 0, 1 and 2 name the data, point and point cloud selections, in that order.
    /// </summary>
    private static string[] commandDialogControlSettingsGroup2Fields = { "fieldCmdSelectTin", "fieldCmdSelectPoints", "fieldCmdSelectPointClouds" };

    #endregion
  }
}
