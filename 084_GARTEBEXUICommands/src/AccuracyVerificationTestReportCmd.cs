/*
 * Keeps per-report tolerance entries for accuracy verification test reports in one XML file under
 * the user's application-data folder, and defines the toolbar commands that open each report's
 * panel. Saving reads the whole file, swaps out the entries for one report GUID and
 * verification-type key, and writes everything back; loading returns an empty set when the file is
 * missing or cannot be read. A user-settings handler exposes the same file name to the settings
 * manager. The abstract command takes a ReportDefinition from its parameters, creates the report
 * for its target GUID, builds its UI panel on the first run and refreshes it on later runs, then
 * shows it; each subclass supplies only the GUID, key, destination and strings.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;

using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

using CommandAttribute = Brimeto.Vce.UI.Interfaces.CommandAttribute;
using GARTEBEX.UI.Reports.AccuracyVerificationTestReport;
using System.IO;
using System.Xml.Serialization;
using Brimeto.DiskIO;
using System.Linq;
using System.Xml;
using System.Text;

namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// One tolerance entry, matched to a report by ReportGuid and VerificationType; Caption is its
    /// display text. XmlSerializer needs the public parameterless constructor, which leaves Caption
    /// empty and Tolerance at 4.
    /// </summary>
    public class AccuracyVerificationTestTolerance
    {
        private Guid _reportGuid;
        private string _verificationType;
        private string _caption = string.Empty;
        /// <summary>
        /// Kept when the parameterless constructor is used and the XML has no Tolerance element.
        /// </summary>
        private double _tolerance = 4;
        public AccuracyVerificationTestTolerance() { }

        public AccuracyVerificationTestTolerance(Guid reportGuid, string caption, double tolerance, string verificationType)
        {
            ReportGuid = reportGuid;
            VerificationType = verificationType;
            // These two assignments write the fields directly, so the null and NaN filters in the
            // Caption and Tolerance setters do not apply to constructor arguments.
            _caption = caption;
            _tolerance = tolerance;
        }

        public Guid ReportGuid
        {
            get { return _reportGuid; }
            set { _reportGuid = value; }
        }

        public string Caption
        {
            get { return _caption; }
            set

            {
                // A null or empty value is ignored and the previous caption stays, so an empty
                // Caption element in the file leaves string.Empty in place.
                if (!string.IsNullOrEmpty(value))
                {
                    _caption = value;
                }
            }
        }

        public double Tolerance
        {
            get { return _tolerance; }
            set
            {
                // Only NaN is rejected; infinities and negative values are stored as given.
                if (!double.IsNaN(value))
                {
                    _tolerance = value;
                }
            }
        }

        public string VerificationType
        {
            get { return _verificationType; }
            set { _verificationType = value; }
        }

        /// <summary>
        /// Returning the caption lets list controls that hold these objects show the caption text
        /// directly.
        /// </summary>
        public override string ToString()
        {
            return this._caption;
        }
    }

    /// <summary>
    /// Root object written to and read from the tolerance file; it holds the entries of every
    /// report in one list.
    /// </summary>
    public class AccuracyVerificationTestTolerances
    {
        /// <summary>
        /// Evaluated once, when the type is first used.
        /// </summary>
        internal static readonly string SettingPath = SearchPath.UserAppDataPath;
        internal const string FileName = "AccuracyVerificationTestTolerances.avttolerances";
        private const int FILE_VERSION = 1;

        public AccuracyVerificationTestTolerances() { Tolerances = new List<AccuracyVerificationTestTolerance>(); }

        /// <summary>
        /// ToList copies the sequence into a new list, so later changes to the caller's collection
        /// do not reach this object.
        /// </summary>
        public AccuracyVerificationTestTolerances(IEnumerable<AccuracyVerificationTestTolerance> tolerances) { Tolerances = tolerances.ToList(); }

        public List<AccuracyVerificationTestTolerance> Tolerances { get; set; }

        /// <summary>
        /// The initializer runs before XmlSerializer sets properties, so a file without a
        /// FileVersion element loads with the current version, 1.
        /// </summary>
        public int FileVersion { get; set; } = FILE_VERSION;

        /// <summary>
        /// Replaces all entries for one report and key, then rewrites the whole file. For example,
        /// if the file holds two entries for report A with key "X" and one for A with "Y", calling
        /// with A, "X" and three new entries removes the two, keeps the "Y" entry and appends the
        /// three, leaving four.
        /// </summary>
        public static void SerializeSettings(Guid reportGuid, string key, IEnumerable<AccuracyVerificationTestTolerance> tolerances)
        {
            if (!Directory.Exists(SettingPath))
            {
                Directory.CreateDirectory(SettingPath);
            }
            // The existing file is read first so entries for other reports and keys survive the
            // rewrite. A missing or unreadable file loads as an empty set, so the rewritten file
            // then holds only the new entries.
            var _tolerances = DeserializeSettings().Tolerances.ToList();
            if (_tolerances.Any())
            {
                // The static string.Equals treats two nulls as equal, so a null key removes
                // entries whose VerificationType is null. The Any check only skips the scan when
                // the list is empty.
                _tolerances.RemoveAll(a => a.ReportGuid == reportGuid && string.Equals(a.VerificationType, key));
            }
            // New entries go at the end of the list, after every entry that was kept.
            _tolerances.AddRange(tolerances);
            AccuracyVerificationTestTolerances _tolerance = new AccuracyVerificationTestTolerances(_tolerances);
            string path = Path.Combine(SettingPath, FileName);
            XmlSerializer serializer = new XmlSerializer(typeof(AccuracyVerificationTestTolerances));
            // The false argument overwrites the file instead of appending to it.
            using (StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
            {
                serializer.Serialize(writer, _tolerance);
                writer.Flush();
            }
        }

        public static AccuracyVerificationTestTolerances DeserializeSettings(string fileName = null)
        {
            // A caller may pass another path, such as a file from an earlier settings version;
            // null or empty means the default file.
            string filePath = string.IsNullOrEmpty(fileName) ? Path.Combine(SettingPath, FileName) : fileName;
            if (!File.Exists(filePath))
                return new AccuracyVerificationTestTolerances();

            XmlSerializer serializer = new XmlSerializer(typeof(AccuracyVerificationTestTolerances));
            // With CheckCharacters off, the reader does not reject characters outside the allowed
            // XML character range.
            XmlReaderSettings settings = new XmlReaderSettings { CheckCharacters = false };
            try
            {
                using (StreamReader reader = new StreamReader(filePath, Encoding.UTF8))
                {
                    using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                    {
                        // CanDeserialize checks that the root element matches this type; a file
                        // with another root falls through to the empty result.
                        if (serializer.CanDeserialize(xmlReader))
                        {
                            if (serializer.Deserialize(xmlReader) is AccuracyVerificationTestTolerances tolerance)
                            {
                                return tolerance;
                            }
                        }
                    }
                }
            }
            catch { }
            // Every failure path, including any exception caught above, returns a new empty
            // instance, so callers never get null.
            return new AccuracyVerificationTestTolerances();
        }
    }

    /// <summary>
    /// Registers the tolerance file with the user-settings manager under the fixed GUID in the
    /// attribute.
    /// </summary>
    [UserSettingsHandler()]
    [Guid("9B7139F9-A7BD-446A-BDD4-E7325DA6FBD4")]
    class AccuracyVerificationTestTolerancesHandler : UserSettingsHandlerBase
    {
        public AccuracyVerificationTestTolerancesHandler(IUserSettingsManager manager) : base(manager) { }

        public override ISettingsFileInfo[] GetPreviousVersionFiles()
        {
            // Passes the tolerance file name and its localized description to the base GetFiles.
            return GetFiles(AccuracyVerificationTestTolerances.FileName, StrongTypedStringTable.AccuracyVerificationTestReport_ToleranceFileDescription);
        }
    }

    /// <summary>
    /// Class for initiationg  "Verification Test Report" cmds
    /// </summary>
    public abstract class AccuracyVerificationTestReportCmd : CommandBaseJapan, ICommandIconExtension, Brimeto.Vce.License.ILicense
    {
        /// <summary>
        /// Created lazily on the first Execute and reused after that; CommandUI returns it and
        /// ToolClick forwards to it, so both depend on Execute having run first.
        /// </summary>
        private AccuracyVerificationTestReportCmdUI _CmdUI;
        /// <summary>
        /// Set by Execute from its parameters and reset to null at the start of each run.
        /// </summary>
        private ReportDefinition _ReportDefinition;

        /// <summary>
        /// Guid of the report
        /// </summary>
        public abstract Guid TargetReportGuid { get; }

        /// <summary>
        /// AccuracyVerificationTestReportCmd constructor
        /// </summary>
        public AccuracyVerificationTestReportCmd()
        {
            IsExclusive = true;
        }

        /// <summary>
        /// CommandCategory
        /// </summary>
        public override string Category
        {
            get { return ToolCategoryStrings.Reports; }
        }

        /// <summary>
        /// CommandUI
        /// </summary>
        public override ContainerControl CommandUI
        {
            get { return _CmdUI; }
        }

        /// <summary>
        /// ImageSmall
        /// </summary>
        public override IRasterBitmap ImageSmall => GetCommandImage("Report", false);

        /// <summary>
        /// Report specified in the Project File
        /// </summary>
        public ReportDefinition ReportDefinition
        {
            get { return _ReportDefinition; }
            private set { _ReportDefinition = value; }
        }

        /// <summary>
        /// ToolClick
        /// </summary>
        public override void ToolClick(ToolClickEventArgs e)
        {
            _CmdUI.ToolClick(e);
        }

        /// <summary>
        /// HelpTopic
        /// </summary>
        public override string HelpTopic
        {
            get { return "https://docs.example/vcelt/en-US/help/ijwt.htm"; }
        }

        /// <summary>
        /// enables / disables the toolbar button.
        /// </summary>
        /// <param name="Tool">The tool.</param>
        /// <param name="CurrentProject">The current project.</param>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // The button is enabled exactly when a project is open.
            if (CurrentProject == null)
            {
                // disable toolbar button when there is no open project
                Tool.SharedProps.Enabled = false;
                return;
            }
            Tool.SharedProps.Enabled = true;

        }

        /// <summary>
        /// Execute the report command
        /// </summary>
        /// <param name="Parameters"> the report definition object </param>
        public override void Execute(params object[] Parameters)
        {
            // The reset keeps a definition from an earlier run from carrying over when this call
            // passes none.
            this.ReportDefinition = null;

            if (Parameters != null)
            {
                object[] params_ = Parameters;
                // The loop does not stop at the first match, so the last ReportDefinition wins.
                // For example, parameters (string, defA, defB) leave defB.
                for (int i = 0; i < params_.Length; i++)
                {
                    object param_ = params_[i];
                    // Null entries get a null type and are skipped.
                    Type param_Type = param_ == null ? null : param_.GetType();
                    if (param_Type != null)
                    {
                        if (typeof(ReportDefinition).IsAssignableFrom(param_Type))
                            this.ReportDefinition = (ReportDefinition)param_;
                    }
                }
            }

            // With no open project, null is passed as the project. The as cast also maps a report
            // that is not an AccuracyVerificationTestReportBase to null, which takes the error
            // path below.
            var _report = ReportManager.CreateReport(TargetReportGuid, BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject) as AccuracyVerificationTestReportBase;
            if (_report == null)
            {
                VceMessageBox.ShowError(StrongTypedStringTable.AccuracyVerificationTestReportCmdUI_NoReportDefinition);
                return;
            }
            // On the first run the panel is built and named from the report key plus a fixed
            // suffix; on later runs the existing panel only refreshes through SetReportRDFOption.
            if (_CmdUI == null)
            {
                _CmdUI = new AccuracyVerificationTestReportCmdUI(this, this.TargetReportGuid);
                _CmdUI.Name = _report.Key + ".AccuracyVerificationTest";
            }
            else
                _CmdUI.SetReportRDFOption();

            // Runs only after the panel exists, because the error path above returns before this
            // point.
            ShowCommand();
        }

        ///<inheritdoc/>
        public override Feature[] LicenseCodes => new Feature[]{(Feature)3000};
    }

    /// <summary>
    /// Accuracy verification test report command for earthwork
    /// </summary>
    [Guid("BCDDF8C2-DE6C-4207-82AC-F987AD9B0DAD")]
    [Command()]
    public class AccuracyVerificationTestReportEarthworkCmd : AccuracyVerificationTestReportCmd
    {
        /// <summary>
        /// Guid of the report
        /// </summary>
        public override Guid TargetReportGuid => typeof(AccuracyVerificationTestReportEarthWork).GUID;
        /// <summary>
        /// NamedDestination
        /// </summary>
        protected override string NamedDestination
        {
            // Four of the five other subclasses return this same destination string; only the
            // earthwork result command returns a different one.
            get { return "#000120"; }
        }

        /// <summary>
        /// Key
        /// </summary>
        public override string Key
        {
            // Each subclass returns its own key string, built from a shared prefix and the report
            // type.
            get { return "GARTEBEXAccuracyVerificationTestReportEarthworkCmd"; }
        }

        /// <summary>
        /// Name of the command
        /// </summary>
        public override string CommandName => StrongTypedStringTable.AccuracyVerificationTestReportEarthwork_CommandName;

        /// <summary>
        /// The caption
        /// </summary>
        public override string Caption => StrongTypedStringTable.AccuracyVerificationTestReportEarthwork_Caption;

    }

    /// <summary>
    /// Accuracy verification test report command for pavement
    /// </summary>
    [Guid("F14E8065-0246-434A-81FB-ED30AA3F4709")]
    [Command()]
    public class AccuracyVerificationTestReporPavementCmd : AccuracyVerificationTestReportCmd
    {
        /// <summary>
        /// Guid of the report
        /// </summary>
        public override Guid TargetReportGuid => typeof(AccuracyVerificationTestReportPavement).GUID;
        /// <summary>
        /// NamedDestination
        /// </summary>
        protected override string NamedDestination
        {
            // Same destination as the earthwork command; only the GUID, key and strings differ.
            get { return "#000120"; }
        }

        /// <summary>
        /// Key
        /// </summary>
        public override string Key
        {
            get { return "GARTEBEXAccuracyVerificationTestReportPavementCmd"; }
        }

        /// <summary>
        /// Name of the command
        /// </summary>
        public override string CommandName => StrongTypedStringTable.AccuracyVerificationTestReportPavement_CommandName;

        /// <summary>
        /// The caption
        /// </summary>
        public override string Caption => StrongTypedStringTable.AccuracyVerificationTestReportPavement_Caption;

    }

    /// <summary>
    /// Accuracy verification test report command for MMS earthwork
    /// </summary>
    [Guid("8F58FAE2-9DF1-4539-9BD5-022727D19309")]
    [Command()]
    public class AccuracyVerificationTestReporMMSEarthworkCmd : AccuracyVerificationTestReportCmd
    {
        /// <summary>
        /// Guid of the report
        /// </summary>
        public override Guid TargetReportGuid => typeof(AccuracyVerificationTestReportMMSEarthwork).GUID;
        /// <summary>
        /// NamedDestination
        /// </summary>
        protected override string NamedDestination
        {
            // Same destination as the earthwork and pavement commands.
            get { return "#000120"; }
        }

        /// <summary>
        /// Key
        /// </summary>
        public override string Key
        {
            // The MMS variants add "MMS" to the shared prefix so they differ from the plain
            // earthwork and pavement keys.
            get { return "GARTEBEXAccuracyVerificationTestReportMMSEarthworkCmd"; }
        }

        /// <summary>
        /// Name of the command
        /// </summary>
        public override string CommandName => StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_CommandName;

        /// <summary>
        /// The caption
        /// </summary>
        public override string Caption => StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_Caption;

    }

    /// <summary>
    /// Accuracy verification test report command for MMS pavement
    /// </summary>
    [Guid("8C60B4EF-3FB0-414E-9030-F39E16738C09")]
    [Command()]
    public class AccuracyVerificationTestReporMMSPavementCmd : AccuracyVerificationTestReportCmd
    {
        /// <summary>
        /// Guid of the report
        /// </summary>
        public override Guid TargetReportGuid => typeof(AccuracyVerificationTestReportMMSPavement).GUID;
        /// <summary>
        /// NamedDestination
        /// </summary>
        protected override string NamedDestination
        {
            // Same destination as the other non-result subclasses.
            get { return "#000120"; }
        }

        /// <summary>
        /// Key
        /// </summary>
        public override string Key
        {
            get { return "GARTEBEXAccuracyVerificationTestReportMMSPavementCmd"; }
        }

        /// <summary>
        /// Name of the command
        /// </summary>
        public override string CommandName => StrongTypedStringTable.AccuracyVerificationTestReportMMSPavement_CommandName;

        /// <summary>
        /// The caption
        /// </summary>
        public override string Caption => StrongTypedStringTable.AccuracyVerificationTestReportMMSPavement_Caption;

    }

    /// <summary>
    /// Accuracy verification test result report command
    /// </summary>
    [Guid("4B941EAD-C9CC-4B91-AF5D-32E33CFB84AF")]
    [Command()]
    public class AccuracyVerificationTestReporResltCmd : AccuracyVerificationTestReportCmd
    {
        /// <summary>
        /// Guid of the report
        /// </summary>
        public override Guid TargetReportGuid => typeof(AccuracyVerificationTestReportResult).GUID;
        /// <summary>
        /// NamedDestination
        /// </summary>
        protected override string NamedDestination
        {
            get { return "#000120"; }
        }

        /// <summary>
        /// Key
        /// </summary>
        public override string Key
        {
            // Unlike the other subclasses, this key has no report-type suffix after the shared
            // prefix.
            get { return "GARTEBEXAccuracyVerificationTestReportCmd"; }
        }

        /// <summary>
        /// Name of the command
        /// </summary>
        public override string CommandName => StrongTypedStringTable.AccuracyVerificationTestReportResult_CommandName;

        /// <summary>
        /// The caption
        /// </summary>
        public override string Caption => StrongTypedStringTable.AccuracyVerificationTestReportResult_Caption;

    }
    
    /// <summary>
    /// Accuracy verification test earthwork result report command
    /// </summary>
    [Guid("17726BC4-0811-463B-990D-F9417ED9BA5A")]
    [Command()]
    public class AccuracyVerificationTestReporEarthworkResultCmd : AccuracyVerificationTestReportCmd
    {
        /// <summary>
        /// Guid of the report
        /// </summary>
        public override Guid TargetReportGuid => typeof(AccuracyVerificationTestReportEarthworkResult).GUID;
        /// <summary>
        /// NamedDestination
        /// </summary>
        protected override string NamedDestination
        {
            // The only subclass here whose destination differs from the shared string returned by
            // the other five.
            get { return "#00012004"; }
        }

        /// <summary>
        /// Key
        /// </summary>
        public override string Key
        {
            // Adds "Result" after the earthwork part, so it differs from the plain earthwork
            // command's key.
            get { return "GARTEBEXAccuracyVerificationTestReportEarthworkResultCmd"; }
        }

        /// <summary>
        /// Name of the command
        /// </summary>
        public override string CommandName => StrongTypedStringTable.AccuracyVerificationTestReportEarthworkResult_CommandName;

        /// <summary>
        /// The caption
        /// </summary>
        public override string Caption => StrongTypedStringTable.AccuracyVerificationTestReportEarthworkResult_Caption;

    }

}
