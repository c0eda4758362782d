/*
 * Generates a position-fixes file for the mobile mapping mission picked in the global selection.
 * Execute records that mission, creates the UI panel once and shows it. When a
 * PositionFixesProcessor job finishes, PfixGenerationCompleted moves onto the UI thread and moves
 * the job's output file to a fixed default name in the project's position-fixes folder. Any
 * earlier default file is kept as a numbered backup. It then opens the output folder and loads the
 * finished job into the panel, unless the user declines.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    [Command, Guid( "7A435989-9937-4874-B725-A6424CE61444" )]
    public class GeneratePfixCmd : CommandBase, ICommandIconExtension, Brimeto.Vce.License.ILicense
    {
        #region Properties

        private const string projectPfixFolder = "custom_events";
        private const string pfixFileExtension = ".txt";
        /// <summary>
        /// Matched against file names without extension; the text after the first '.' in a match is
        /// parsed as an integer backup suffix.
        /// </summary>
        private const string regexPattern = @"custom_events.\d{4}";

        public Brimeto.Vce.Data.MobileMapping.MobileMappingMission SelectedMission { get; private set; }
        
        private GeneratePfixCmdUI commandUI;


        #endregion


        public GeneratePfixCmd()
        {
            base.IsExclusive = true;
        }


        #region ICommand Implementation

        public override System.Windows.Forms.ContainerControl CommandUI
        {
            get { return this.commandUI; }
        }


        public override bool Hidden
        {
            get
            {
                // The getter ignores the stored value, so the command is never reported hidden,
                // while the setter still passes the value to the base class.
                return false;
            }

            set
            {
                base.Hidden = value;
            }
        }


        public override string Caption
        {
            get
            {
                // Resource keys are built from Key plus a suffix, "_C" for the caption and "_N"
                // for the name.
                return AssemblyContext.GetResourceString( Key + "_C", true );
            }
        }


        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Tools;
            }
        }


        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString( Key + "_N", true );
            }
        }


        public override IRasterBitmap ImageSmall
        {
            get
            {
                return GetCommandImage( null, false );
            }
        }


        public override string HelpTopic
        {
            get
            {
                return "CustomEvents_Pfix_Management.htm";
            }
        }

        
        public override string Key
        {
            get
            {
                return "20B21E25-ADBA-43D7-921A-3DBAA2CFBBEB";
            }
        }


        public override void Execute( params object[] Parameters )
        {
            // Read again on every Execute, so the panel sees the current selection; it may be null
            // when no project or mission member is selected.
            this.SelectedMission = GetSelectedMission();
            // The panel is created lazily and reused by later calls.
            if ( null == commandUI )
            {
                commandUI = new GeneratePfixCmdUI( this );
            }

            ShowCommand();
        }


        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                return new Brimeto.Vce.License.Feature[] { Brimeto.Vce.License.Feature.MobileMappingManager };
            }
        }

        #endregion


        #region Accessory Methods

        /// <summary>
        /// Built on every access from the current project data folder, so it follows project
        /// changes.
        /// </summary>
        public static string PfixFolder => Path.Combine(SearchPath.ProjectDataFolder, projectPfixFolder);

        public static string DefaultPfixFileName => Path.Combine(PfixFolder, "positionfixes.txt");

        /// <summary>
        /// A new GUID for each call gives a unique file name in the same folder as the default
        /// file.
        /// </summary>
        internal static string BuildTempPfixFilePath() => Path.Combine(PfixFolder, Guid.NewGuid().ToString() + pfixFileExtension);

        /// <summary>
        /// Takes the mission of the first selected member that is a mission member, or null when
        /// there is no project or no such member.
        /// </summary>
        private static Brimeto.Vce.Data.MobileMapping.MobileMappingMission GetSelectedMission()
        {
            var uiProject = BrimetoOffice.TheOffice.CurrentProject;
            var vceProject = uiProject?.VceCoreProject;
            if (vceProject == null)
            {
                return null;
            }
            var selMember = GlobalSelection.SelectedMembers(vceProject).OfType<Data.MobileMapping.IMobileMappingMissionMember>().FirstOrDefault();
            if (selMember == null)
            {
                return null;
            }
            return selMember.ContainingMission;
        }

        /// <summary>
        /// Moves the source file onto the default name; afterwards the source path no longer
        /// exists.
        /// </summary>
        private static void BuildDefaultPfixFile( string sourcePath, out string pfixFilePath )
        {
            if ( File.Exists( DefaultPfixFileName ) )
            {
                var matches = Directory.GetFiles( PfixFolder, "*.txt" )
                    .Select( Path.GetFileNameWithoutExtension )
                        .Select( ( file ) => {
                                            var regex = new Regex( regexPattern );
                                            return regex.Match( file ); } )
                        .Where( ( matche ) => matche.Success );

                var maxSuffix = matches
                    .Select( ( m ) => Convert.ToInt32( m.Value.Split( '.' )[ 1 ] ) )
                    .ToList();

                // Example: if the parsed suffixes are 3 and 7, the next is 8, formatted "0008";
                // with no matches it is "0001".
                var suffix = ((maxSuffix.Any()) ? (maxSuffix.Max() + 1).ToString("D4") : 1.ToString("D4"));

                // File.Replace puts the source at the default path and renames the previous
                // default file to the numbered backup name.
                File.Replace( sourcePath, DefaultPfixFileName, Path.Combine( PfixFolder, "positionfixes." + suffix + pfixFileExtension ) );
            }
            else
            {
                // With no default file yet there is nothing to back up, so the source is moved
                // directly.
                File.Move( sourcePath, DefaultPfixFileName );
            }

            pfixFilePath = DefaultPfixFileName;
        }

        internal void PfixGenerationCompleted( IMobileMappingJob job )
        {
            // Completion may be reported off the UI thread; Invoke reruns this method on the UI
            // thread and blocks the caller until it returns.
            if ( this.commandUI.InvokeRequired )
            {
                commandUI.Invoke( new Action( () => { this.PfixGenerationCompleted( job ); } ) );
                return;
            }

            // Jobs of any other type are ignored.
            var processor = job as PositionFixesProcessor;
            if ( processor != null )
            {
                string path = null;

                BuildDefaultPfixFile( processor.Options.FilePath, out path );

                // Uses the folder of the job's original output path; Process.Start on a directory
                // opens it in the shell.
                var directory = Path.GetDirectoryName( processor.Options.FilePath );

                if ( Directory.Exists(directory) )
                {
                    Process.Start( directory );
                }

                // The panel may have been closed and disposed while the job ran, so it is rebuilt
                // before use.
                if ( null == this.commandUI || this.commandUI.IsDisposed )
                {
                    this.commandUI = new GeneratePfixCmdUI( this );
                }

                // The user is asked only when the finished job is not the one shown or the panel
                // is hidden. The file has already been moved by then, so answering No discards the
                // job results but keeps the file.
                if ( processor != this.commandUI.CurrentJob || !this.commandUI.Visible )
                {
                    if ( VceMessageBox.ShowQuestionYesNo( BrimetoOffice.TheOffice.MainWindow, StrongTable.GeneratePfix_JobHasFinished, StrongTable.MobileMapping_JobFinished ) == DialogResult.No )
                    {
                        processor.DiscardResults();
                        return;
                    }
                }

                this.commandUI.LoadFinishedJob( processor );
                ShowCommand();

                // Reports the final default path, not the job's original output path.
                VceMessageBox.ShowInformation(string.Format("{0} {1}", StrongTable.GeneratePfix_FileLocationOfPfixFile, path));
            }
        }


        #endregion
    }
}
