/*
 * Builds a read-only preview form for a finished pavement report from a PreviewData object passed
 * to the constructor. The constructor runs the designer layout first, then GeneratePreview fills
 * the header labels and appends rows to panelGroupTable for each ReportResult through small Add
 * helpers, each of which grows RowCount and places labels by column. AddMethod and
 * AddDistributionHeader attach a row-spanning label to rows that already exist, so each must be
 * called right after the rows it spans. The static CYRAREX_ProgressBar is moved from 0 to 30 while
 * rows are built, and its title is cleared at the end.
 */
#pragma warning disable CS1591

namespace GARTEBEX.UI.Commands.SubDialogs
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using static GARTEBEX.UI.Reports.FinishedPavementReport;
    using Brimeto.Vce.Interfaces.ProgressBar;

    public class FinishedPavementReportPreview : Form
    {
        private IContainer components;
        private GroupBox groupBoxHeader;
        private DoubleBuffedTableLayoutPanel tableLayoutPanelHeader;
        private Label labelJudgement;
        private Label labelClassification;
        private Label labelStation;
        private Label labelConstruction;
        private Label labelConstructionCaption;
        private Label labelStationCaption;
        private Label labelClassificationCaption;
        private Label labelJudgementCaption;
        private Button buttonClose;
        private Button buttonOk;
        private GroupBox groupBoxResult;
        private Panel panelGroupRoot;
        private DoubleBuffedTableLayoutPanel panelGroupTable;
        private Label labelJudgementHeader;
        private Label labelItemHeader;
        private Label labelToleranceHeader;

        /// <summary>
        /// InitializeComponent must run first because it creates the labels and tables that
        /// GeneratePreview writes into.
        /// </summary>
        public FinishedPavementReportPreview(PreviewData previewData)
        {
            this.InitializeComponent();
            this.GeneratePreview(previewData);
        }

        private void ButtonCloseClick(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so a modal ShowDialog ends anyway; this handler
            // also disposes the form, so the instance cannot be shown again.
            this.Dispose();
        }

        private void GeneratePreview(PreviewData dataAccessor)
        {
            PavementToleranceSetting tolerance = dataAccessor.Tolerance;
            this.labelClassification.Text = tolerance.ClassificationName;
            this.labelStation.Text = dataAccessor.Station;
            CYRAREX_ProgressBar.Title = StrongTypedStringTable.FinishedPavementReport_Caption;
            CYRAREX_ProgressBar.SetProgress(0);

            // When Judge is true, the HasErrorLabel text is shown in red; otherwise NoErrorLabel
            // is shown in the default color.
            string errorLabel = dataAccessor.HasErrorLabel;
            if (!dataAccessor.Judge)
            {
                this.labelJudgement.Text = dataAccessor.NoErrorLabel;
            }
            else
            {
                this.labelJudgement.Text = errorLabel;
                this.labelJudgement.ForeColor = System.Drawing.Color.Red;
            }

            this.labelConstruction.Text = tolerance.ConstructionName;
            CYRAREX_ProgressBar.Description = StrongTypedStringTable.FinishedPavementReport_CreatingPreview;
            // The count drives both the sheet headers and the progress fraction; with an empty
            // Results list the loop never runs, so the division below is never reached.
            int length = dataAccessor.Results.Count;

            string minTolerance = dataAccessor.ZtoString(tolerance.MinimumTolerance);
            string maxTolerance = dataAccessor.ZtoString(tolerance.MaximumTolerance);
            string avgTolerance = dataAccessor.AverageToleranceString;

            int sheetIndex = 0;
            this.panelGroupTable.SuspendLayout();
            foreach (ReportResult reportResult in dataAccessor.Results)
            {
                // Sheet headers appear only for more than one result, and they are numbered from 0
                // because sheetIndex is incremented after the rows are added.
                if (length > 1)
                {
                    this.AddSheetHeader(sheetIndex);
                }

                // Z values are scaled by 1000 before formatting, so 0.012 is passed to ZtoString
                // as 12.
                this.AddResult(
                    dataAccessor.AverageLabel,
                    dataAccessor.ZtoString(reportResult.AverageZ * 1000),
                    dataAccessor.AverageJudege(reportResult),
                    errorLabel,
                    avgTolerance);

                this.AddResult(
                    dataAccessor.MaximumDiffLabel,
                    dataAccessor.ZtoString(reportResult.HighestZ * 1000),
                    dataAccessor.MaximumJudege(reportResult),
                    errorLabel,
                    maxTolerance);

                this.AddResult(
                    dataAccessor.MinimumDiffLabel,
                    dataAccessor.ZtoString(reportResult.LowestZ * 1000),
                    dataAccessor.MinimumJudege(reportResult),
                    errorLabel,
                    minTolerance);

                this.AddResult(
                    dataAccessor.RejectedPointLabel,
                    dataAccessor.RejectedPointString(reportResult),
                    dataAccessor.RejectedNumJudge(reportResult),
                    errorLabel,
                    dataAccessor.RejectedPointToleranceString(reportResult));
                // Placed after the first four rows of this result, so the method label in column 0
                // spans the average, maximum, minimum and rejected-point rows.
                this.AddMethod(dataAccessor.Method);

                this.AddResult(
                    dataAccessor.NumOfPointsLabel,
                    dataAccessor.NumOfPointsString(reportResult),
                    dataAccessor.NumOfPointJudge(reportResult),
                    errorLabel,
                    dataAccessor.NumOfPointsToleranceString(reportResult));

                // Passes true as isGoodValue, so the judgement column of the area row stays empty.
                this.AddResult(dataAccessor.AreaLabel, dataAccessor.ToArea(reportResult), true);

                // Both distribution rows must exist before the header, because the header spans
                // the last two rows.
                if (dataAccessor.ShowDistribution)
                {
                    this.AddDistributionResult(dataAccessor.DistributionNumIn80Label, reportResult.NumberIn80percentage.ToString());
                    this.AddDistributionResult(dataAccessor.DistributionNumIn50Label, reportResult.NumberIn50percentage.ToString());
                    this.AddDistributionHeader(dataAccessor.DistributionTitle);
                }

                ++sheetIndex;
                // Multiplying before the integer division keeps precision: with 3 results the
                // progress becomes 10, 20 and then 30.
                CYRAREX_ProgressBar.SetProgress(30 * sheetIndex / length);
            }

            // The sheet count comes from NumberOfSheets rather than Results.Count, so the two may
            // differ.
            if (dataAccessor.NumberOfSheets > 1)
            {
                this.AddNumberOfSheets(dataAccessor.NumberOfSheets);
            }

            // If the scroll panel is taller than the filled table, the form shrinks by the
            // difference less 2 pixels. For example, a panel height of 300 and a table height of
            // 200 shrink the form by 98.
            this.panelGroupTable.Width = this.panelGroupRoot.ClientSize.Width;
            if (this.panelGroupRoot.ClientSize.Height > this.panelGroupTable.Height)
            {
                int heightDifference = this.panelGroupRoot.ClientSize.Height - this.panelGroupTable.Height - 2;
                this.Height -= heightDifference;
            }

            this.panelGroupTable.ResumeLayout();
            CYRAREX_ProgressBar.SetProgress(30);
            // Clearing the title leaves the shared progress bar without this report's caption
            // after the preview is built.
            CYRAREX_ProgressBar.Title = string.Empty;
        }

        private void AddSheetHeader(int sheetNumber)
        {
            // Each row-adding helper follows the same pattern: increment RowCount, add a 20-pixel
            // absolute RowStyle, and use RowCount - 1 as the new row index.
            ++this.panelGroupTable.RowCount;
            this.panelGroupTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            int row = this.panelGroupTable.RowCount - 1;
            string text = StrongTypedStringTable.FinishedPavementReportPreview_Sheet + " " + sheetNumber.ToString();
            Label label = this.CreateLabel(text);
            this.panelGroupTable.Controls.Add(label, 0, row);
            // A span of 5 covers columns 0 to 4, the full width of the table.
            this.panelGroupTable.SetColumnSpan(label, 5);
        }

        private void AddNumberOfSheets(int numberOfSheets)
        {
            ++this.panelGroupTable.RowCount;
            this.panelGroupTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            int row = this.panelGroupTable.RowCount - 1;
            string label = string.Format(StrongTypedStringTable.FinishedPavementReportPreview_NumOfSheets, numberOfSheets.ToString());
            Label sheetsLabel = this.CreateLabel(label);
            this.panelGroupTable.SetColumnSpan(sheetsLabel, 5);
            this.panelGroupTable.Controls.Add(sheetsLabel, 0, row);
        }

        /// <summary>
        /// Fills columns 1 to 4 with name, value, tolerance and judgement, and leaves column 0 for
        /// the row-spanning label from AddMethod. The judgement cell gets colorCode text only when
        /// isGoodValue is false; GeneratePreview passes the error label as colorCode.
        /// </summary>
        private void AddResult(string labelName, string value, bool isGoodValue = true, string colorCode = "", string tolerance = "")
        {
            ++this.panelGroupTable.RowCount;
            this.panelGroupTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            int row = this.panelGroupTable.RowCount - 1;

            Label col1 = this.CreateLabel(labelName);
            Label col2 = this.CreateLabel(value);
            Label col3 = this.CreateLabel(tolerance);
            Label col4 = this.CreateLabel(string.Empty);
            if (!isGoodValue)
            {
                col4.Text = colorCode;
            }

            this.panelGroupTable.Controls.Add(col4, 4, row);
            this.panelGroupTable.Controls.Add(col3, 3, row);
            this.panelGroupTable.Controls.Add(col1, 1, row);
            this.panelGroupTable.Controls.Add(col2, 2, row);
        }

        /// <summary>
        /// Each label fills its cell with zero margin, so rows pack tightly at the fixed 20-pixel
        /// height.
        /// </summary>
        private Label CreateLabel(string text)
        {
            return new Label()
            {
                AutoSize = true,
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
                TextAlign = ContentAlignment.MiddleLeft,
                Text = text,
            };
        }

        /// <summary>
        /// RowCount - 4 is the first of the four rows just added, so the label spans exactly those
        /// rows; called earlier, it would land on the wrong rows.
        /// </summary>
        private void AddMethod(string value)
        {
            Label label = this.CreateLabel(value);
            this.panelGroupTable.SetRowSpan(label, 4);
            this.panelGroupTable.Controls.Add(
                label,
                0,
                this.panelGroupTable.RowCount - 4);
        }

        /// <summary>
        /// The name spans columns 1 and 2 and the value spans columns 3 and 4, so the row lines up
        /// with the five-column layout.
        /// </summary>
        private void AddDistributionResult(string labelName, string value)
        {
            ++this.panelGroupTable.RowCount;
            this.panelGroupTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            Label nameLabel = this.CreateLabel(labelName);
            Label valueLabel = this.CreateLabel(value);
            this.panelGroupTable.SetColumnSpan(nameLabel, 2);
            this.panelGroupTable.SetColumnSpan(valueLabel, 2);
            this.panelGroupTable.Controls.Add(nameLabel, 1, this.panelGroupTable.RowCount - 1);
            this.panelGroupTable.Controls.Add(valueLabel, 3, this.panelGroupTable.RowCount - 1);
        }

        /// <summary>
        /// This spans the two rows added by the preceding AddDistributionResult calls, so it must
        /// follow them.
        /// </summary>
        private void AddDistributionHeader(string text)
        {
            Label label = this.CreateLabel(text);
            this.panelGroupTable.SetRowSpan(label, 2);
            this.panelGroupTable.Controls.Add(label, 0, this.panelGroupTable.RowCount - 2);
        }

        /// <summary>
        /// Wired to ClientSizeChanged on panelGroupRoot, this keeps the table as wide as its
        /// container whenever that container resizes.
        /// </summary>
        private void ResizePanel(object sender, EventArgs e)
        {
            this.panelGroupTable.Width = this.panelGroupRoot.ClientSize.Width;
        }

        /// <summary>
        /// Disposes the designer component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the designer layout: header captions and values sit in a 4-by-2 table, row 0 of
        /// panelGroupTable holds the item header (spanning columns 0 to 2), the tolerance header
        /// and the judgement header, and OK and Close act as the Accept and Cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FinishedPavementReportPreview));
            this.groupBoxHeader = new GroupBox();
            this.tableLayoutPanelHeader = new DoubleBuffedTableLayoutPanel();
            this.labelJudgement = new Label();
            this.labelClassification = new Label();
            this.labelStation = new Label();
            this.labelConstruction = new Label();
            this.labelConstructionCaption = new Label();
            this.labelStationCaption = new Label();
            this.labelClassificationCaption = new Label();
            this.labelJudgementCaption = new Label();
            this.buttonOk = new Button();
            this.buttonClose = new Button();
            this.groupBoxResult = new GroupBox();
            this.panelGroupRoot = new Panel();
            this.panelGroupTable = new DoubleBuffedTableLayoutPanel();
            this.labelJudgementHeader = new Label();
            this.labelItemHeader = new Label();
            this.labelToleranceHeader = new Label();
            this.groupBoxHeader.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.groupBoxResult.SuspendLayout();
            this.panelGroupRoot.SuspendLayout();
            this.panelGroupTable.SuspendLayout();
            this.SuspendLayout();

            // groupBoxHeader
            resources.ApplyResources(this.groupBoxHeader, "groupBoxHeader");
            this.groupBoxHeader.Controls.Add(this.tableLayoutPanelHeader);
            this.groupBoxHeader.Name = "groupBoxHeader";
            this.groupBoxHeader.TabStop = false;

            // tableLayoutPanelHeader
            this.tableLayoutPanelHeader.BackColor = Color.White;
            resources.ApplyResources(this.tableLayoutPanelHeader, "tableLayoutPanelHeader");
            this.tableLayoutPanelHeader.Controls.Add(this.labelJudgement, 3, 1);
            this.tableLayoutPanelHeader.Controls.Add(this.labelClassification, 1, 1);
            this.tableLayoutPanelHeader.Controls.Add(this.labelStation, 3, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.labelConstruction, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.labelConstructionCaption, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.labelStationCaption, 2, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.labelClassificationCaption, 0, 1);
            this.tableLayoutPanelHeader.Controls.Add(this.labelJudgementCaption, 2, 1);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";

            // labelJudgement
            resources.ApplyResources(this.labelJudgement, "labelJudgement");
            this.labelJudgement.Name = "labelJudgement";

            // labelClassification
            resources.ApplyResources(this.labelClassification, "labelClassification");
            this.labelClassification.Name = "labelClassification";

            // labelStation
            resources.ApplyResources(this.labelStation, "labelStation");
            this.labelStation.Name = "labelStation";

            // labelConstruction
            resources.ApplyResources(this.labelConstruction, "labelConstruction");
            this.labelConstruction.Name = "labelConstruction";

            // labelConstructionCaption
            resources.ApplyResources(this.labelConstructionCaption, "labelConstructionCaption");
            this.labelConstructionCaption.Name = "labelConstructionCaption";

            // labelStationCaption
            resources.ApplyResources(this.labelStationCaption, "labelStationCaption");
            this.labelStationCaption.Name = "labelStationCaption";

            // labelClassificationCaption
            resources.ApplyResources(this.labelClassificationCaption, "labelClassificationCaption");
            this.labelClassificationCaption.Name = "labelClassificationCaption";

            // labelJudgementCaption
            resources.ApplyResources(this.labelJudgementCaption, "labelJudgementCaption");
            this.labelJudgementCaption.Name = "labelJudgementCaption";

            // buttonOk
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;

            // buttonClose
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.ButtonCloseClick);

            // groupBoxResult
            resources.ApplyResources(this.groupBoxResult, "groupBoxResult");
            this.groupBoxResult.Controls.Add(this.panelGroupRoot);
            this.groupBoxResult.Name = "groupBoxResult";
            this.groupBoxResult.TabStop = false;

            // panelGroupRoot
            resources.ApplyResources(this.panelGroupRoot, "panelGroupRoot");
            this.panelGroupRoot.BorderStyle = BorderStyle.FixedSingle;
            this.panelGroupRoot.Controls.Add(this.panelGroupTable);
            this.panelGroupRoot.Name = "panelGroupRoot";
            this.panelGroupRoot.ClientSizeChanged += new EventHandler(this.ResizePanel);

            // panelGroupTable
            resources.ApplyResources(this.panelGroupTable, "panelGroupTable");
            this.panelGroupTable.BackColor = Color.White;
            this.panelGroupTable.Controls.Add(this.labelJudgementHeader, 4, 0);
            this.panelGroupTable.Controls.Add(this.labelItemHeader, 0, 0);
            this.panelGroupTable.Controls.Add(this.labelToleranceHeader, 3, 0);
            this.panelGroupTable.Name = "panelGroupTable";

            // labelJudgementHeader
            resources.ApplyResources(this.labelJudgementHeader, "labelJudgementHeader");
            this.labelJudgementHeader.Name = "labelJudgementHeader";

            // labelItemHeader
            resources.ApplyResources(this.labelItemHeader, "labelItemHeader");
            this.panelGroupTable.SetColumnSpan(this.labelItemHeader, 3);
            this.labelItemHeader.Name = "labelItemHeader";

            // labelToleranceHeader
            resources.ApplyResources(this.labelToleranceHeader, "labelToleranceHeader");
            this.labelToleranceHeader.Name = "labelToleranceHeader";

            // FinishedPavementReportPreview
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.groupBoxResult);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxHeader);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FinishedPavementReportPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.groupBoxHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.groupBoxResult.ResumeLayout(false);
            this.panelGroupRoot.ResumeLayout(false);
            this.panelGroupRoot.PerformLayout();
            this.panelGroupTable.ResumeLayout(false);
            this.panelGroupTable.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Turns on the protected DoubleBuffered property so that the table repaints with less
        /// flicker as many labels are added.
        /// </summary>
        public class DoubleBuffedTableLayoutPanel : TableLayoutPanel
        {
            public DoubleBuffedTableLayoutPanel()
            {
                this.DoubleBuffered = true;
            }
        }
    }
}
