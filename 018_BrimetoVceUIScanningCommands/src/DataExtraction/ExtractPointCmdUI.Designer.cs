namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    partial class ExtractPointCmdUI
    {
        private System.ComponentModel.IContainer components = null;
        #region Windows Form Designer generated code

        private Brimeto.Vce.UI.Controls.StatusProvider m_provider;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar m_explorerBar;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl m_autoExtractionContainer;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl m_manualExtractionContainer;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl m_ecognitionContainer;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl m_extractionSettingsContainer;
        private Brimeto.Vce.UI.Controls.IndependentZHelpProvider zHelpProvider;
        private System.Windows.Forms.Label m_topLeftLabel;
        private System.Windows.Forms.ComboBox m_cognitionRules;
        private System.Windows.Forms.Button m_autoCognitionBtn;
        private System.Windows.Forms.Button m_manualCorrectionBtn;
        private Brimeto.Vce.UI.Controls.CoordinateEdit m_ecognitionCoordinateAxisEditor;
        private System.Windows.Forms.Label m_ecognitionCoordinatesEditorLabel;
        private System.Windows.Forms.Label m_coordinatesForEcognitionResultsLabel;
        private Brimeto.Vce.UI.Controls.Layer m_outputLayer;
        private Brimeto.Vce.UI.Controls.Feature.FeatureCodesEdit m_featureCodesEditor;
        private System.Windows.Forms.TextBox m_manualCognitionPriorArea;
        private System.Windows.Forms.Label m_priorAreaLabel;
        private System.Windows.Forms.Label m_outputLayerLabel;
        private System.Windows.Forms.Label m_featureCodesLabel;
        private System.Windows.Forms.ToolTip m_manualCognitionPriorAreaTip;
        private System.Windows.Forms.Label label1;
        private Brimeto.Vce.UI.Controls.QCoordinateEdit manualCorrectionPointsXCoord;
        private Brimeto.Vce.UI.Controls.QElevationEdit manualCorrectionPointsZCoord;
        private Brimeto.Vce.UI.Controls.AttributeMapping.AttributeMapper attributeMapper;

        private System.Windows.Forms.TableLayoutPanel mainSettingsAndROI;
        private System.Windows.Forms.TableLayoutPanel mainSettingsTable;
        private System.Windows.Forms.Label scanDataSourcesLabel;
        private System.Windows.Forms.Label viewDataSourcesLabel;
        private System.Windows.Forms.RadioButton allViewSourcesRB;
        private System.Windows.Forms.RadioButton selectedViewOnlyRB;
        private System.Windows.Forms.Label mainSettingsHelpTip;
        private System.Windows.Forms.Panel viewBottomSpacer;
        private System.Windows.Forms.TableLayoutPanel ROIParameterTable;
        private System.Windows.Forms.RadioButton regionSettings1RB;
        private System.Windows.Forms.RadioButton regionSettings2RB;
        private System.Windows.Forms.RadioButton regionSettings3RB;
        private System.Windows.Forms.TableLayoutPanel ROIBoundsTable;
        private System.Windows.Forms.Button EditBoundOnBtn;
        private System.Windows.Forms.Button EditBoundOffBtn;
        private System.Windows.Forms.Button boundaryDisplayBtn;
        private System.Windows.Forms.Button fenceToBoundBtn;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadSettingsMenu;
        private System.Windows.Forms.ToolStripMenuItem saveSettingsMenu;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailedHelpMenu;
        private System.Windows.Forms.ToolStripMenuItem contextHelpMenu;
        private System.Windows.Forms.LinkLabel loadSettingsLink;
        private System.Windows.Forms.LinkLabel saveSettingsLink;
        private readonly Infragistics.Win.UltraWinToolbars.ButtonTool m_AutoExtractionButtonTool;
        private readonly Infragistics.Win.UltraWinToolbars.ButtonTool m_ManualExtractionButtonTool;
        private readonly Infragistics.Win.UltraWinToolbars.ButtonTool m_SettingsButtonTool;
        private System.Windows.Forms.TextBox m_dissectionDiameterTextBox;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl qualityTestingContainer;
        private System.Windows.Forms.Label opacityLabel;
        private Infragistics.Win.UltraWinEditors.UltraTrackBar opacitySlider;
        private System.Windows.Forms.Button fenceToBoundPlane;

        #endregion
    }
}
