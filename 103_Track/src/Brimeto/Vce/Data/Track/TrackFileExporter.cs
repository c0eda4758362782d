using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Exporter;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Rw.Core.Codes;
using Brimeto.Rw.Core.Exceptions;
using Brimeto.Rw.Core.SurfaceModels.AreaTools;
using Brimeto.Rw.Core.SurfaceModels.FeatureDescription;
using Brimeto.Rw.Core.SurfaceModels.SettingsDefault;
using Brimeto.Rw.Core.SurfaceModels.SettingsExportCalculations;
using Brimeto.Rw.Core.SurfaceModels.SettingsExportParameters;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Data.Track
{
    [Guid("5F0554E2-6F2B-4E49-84B3-1CCC09564882")]
    [ExportAtttribute]
    public class TrackFileExporter : IExporter, IExporterExtendedData, IExporterWithCodedUi
    {
        //Use Progress to notify the Task bar that something is happening. This exporter is really not long running
        public event ProgressEventHandler Progress;
        private IExporterSettings _settings;

        private void OnProgress(int Percent)
        {
            ProgressEventArgs eventArgs = new ProgressEventArgs {ProgressPercentage = Percent};

            var eventHandler = Progress;
            if (eventHandler == null) return;
            eventHandler(this, eventArgs);
        }

        public string DefaultFileExtension => ".TRK";

        public IExporterSettings Settings
        {
            get => _settings;
            set => _settings = value;
        }

        public ExporterGroup Group => ExporterGroup.Road;
        public string Description => StringTable.TrackFileExporterDescription;
        public FileType ExportType => FileType.Trk;
        public string ProblemDescription => string.Empty;

        public IObservable<(TrackGeneratorOutput, (double, double, double, double)[])>
            TrackGeneratorOutputObservable => mTgOutputObservable;

        private readonly System.Reactive.Subjects.Subject<(TrackGeneratorOutput, (double, double, double, double)[])>
            mTgOutputObservable =
                new System.Reactive.Subjects.Subject<(TrackGeneratorOutput, (double, double, double, double)[])>();


        /// <summary>
        /// Use the input data to create a track file
        /// </summary>
        public void Export(IProject iProject, IExportInputData inputData, string fileName)
        {
            // For accessing untis manager
            var linearUnit = iProject.Units.Linear;

            try
            {
                // Validate the file name here First so we don't write TG progress
                if (!Regex.IsMatch(Path.GetFileName(fileName), @"^[^.][\w\s\-]+\.(TRK|trk)$"))
                {
                    throw new ExporterFailureException(StringTable.InvalidFileName);
                }

                //
                // The HAL is the first (and only) item of the input data.
                //
                var extInputData = inputData as IExportInputDataExt;
                if (!(inputData is IExportInputDataExt))
                {
                    throw new ExporterFailureException(StringTable.TrackFileExporter_Export_Exporter_expected_IExportInputDataExt_input_type_);
                }

                //
                // Make sure the data is the proper type
                //
                var tempHAL = extInputData.Data[0] as IPolyseg;
                if (tempHAL == null)
                {
                    throw new ExporterFailureException(StringTable.TrackFileExporter_Export_Exporter_expected_IPolyseg_data_type_);
                }

                //
                // Make the track generator object
                //
                var tg = new TrackGenerator(tempHAL);
                //
                // Inform task bar that we have a new PercentComplete of 0
                //
                OnProgress(0);

                //
                // Perform the Track Generator calculations.
                //
                var tgOutput = tg.Generate();

                // For most tells inform the logger the the TG is complete.
                OnProgress(75);

                //
                // Perform Validation on the Track File
                //
                var validateResult = tg.Validate(linearUnit);

                //
                // Update the status message on the UI if it is available
                //
                var pan = inputData as TrackFileExporterInputPanel;
                if (pan != null)
                {
                    if (validateResult.Item1)
                        pan.SetStatusMessage(StringTable.TrackFileExporter_Export_Track_file_successfully_exported_);
                    else
                        pan.SetStatusMessage(string.Format(
                            StringTable.TrackFileExporter_Export_Track_file_exported_with_warning___0_,
                            validateResult.Item2));
                }

                //
                // Inform The logger that we are writing the file
                //
                OnProgress(80);

                // Alert observable of output before writing so that plotting can happen async
                mTgOutputObservable.OnNext((tgOutput, validateResult.Item3));

                //
                // Write the track
                //
                tg.WriteToFile(fileName);

                //
                // Notify the task bar that we are 100% done
                //
                OnProgress(100);
            }
            catch (Rw.Core.Exceptions.AmbiguousStationEquationException)
            {
                throw new ExporterFailureException(StringTable
                    .TrackFileExporter_Export_Ambiguous_station_equation_exception__Potentially_extreme_station_changes_);
            }
            catch (Rw.Core.Exceptions.InvalidPointException invalidPointException)
            {
                throw new ExporterFailureException(string.Format(StringTable.TrackFileExporter_Export_Trajectory_Point_Error,
                    linearUnit.Format(invalidPointException.Point.X),
                    linearUnit.Format(invalidPointException.Point.Y)));
            }
            catch (Exception ex)
            {
                throw new ExporterFailureException(ex.Message);
            }
        }

        /// <summary>
        /// Determines that the data used for the track export is valid
        /// </summary>
        /// <param name="iProject">Project context</param>
        /// <param name="inputData">The data used in the validation. IT must be of type IExportInputDataExt</param>
        /// <param name="errorList">Output A list of error that may preclude a successful export.</param>
        /// <param name="confirmMessage">Output A message that displays when there are non fatal errors and the user has
        /// click export</param>
        /// <returns>A value indecating the results of the validation</returns>
        public ValidationResult ValidateData(IProject iProject, IExportInputData inputData, out IDictionary errorList, out string confirmMessage)
        {
            errorList = new SortedList();


            var extInputData = inputData as IExportInputDataExt;
            confirmMessage = string.Empty;
            if (extInputData == null)
            {
                errorList.Add(ExporterValidateIssueTypes.Implementation, StringTable.ImplementationError);
                return ValidationResult.Errors;
            }

            var hal = extInputData.Data?[0] as IPolyseg;

            if (hal == null)
            {
                errorList.Add(ExporterValidateIssueTypes.HorizontalAlignment, StringTable.HAL_Missing);
                return ValidationResult.Errors;
            }

            if (hal.ComputePolySeg().Nodes().Count() < 2)
            {
                errorList.Add(ExporterValidateIssueTypes.HorizontalAlignment,
                    StringTable.TrackFileExporter_ValidateData_The_horizontal_alignment_does_not_have_2_or_more_nodes);
                return ValidationResult.Errors;
            }
            return ValidationResult.Valid;
        }

        public virtual Guid CustomDataControl => Guid.Empty;

        public ICommandSubControlCodedUI CreateInputPanel(ICommandControlsService service,
            Action<string> updateFileName)
        {
            return new TrackFileExporterInputPanel(service, updateFileName);
        }
    }
}
