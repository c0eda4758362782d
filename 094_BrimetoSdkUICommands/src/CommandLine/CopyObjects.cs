/*
 * Runs an interactive copy command that loops while the command is running: each pass asks
 * MoveObjectsCommandHelper for copy input, seeded with the previous pass's input, and adds
 * dependent objects to the chosen ones. It then hands the observer an action that copies them,
 * moves the copies by the chosen transform, reports counts and selects the result. The loop stops
 * on null input, on an empty object list or when no transform is given. The serials recorded by
 * those actions across all passes are returned.
 */
namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Brimeto.Vce.License;

    /// <summary>
    /// Class to support copy operations
    /// </summary>
    public class CopyObjects : ICommandLineCommand, ILicense
    {
        /// <summary>
        /// Gets the license features
        /// </summary>
        public static Feature[] LicenseFeatures = new Feature[] { Feature.Alignments, Feature.AdvancedTunneling };

        /// <summary>
        /// Action invoked when the command is cancelled
        /// </summary>
        private Action commandCancelledAction;

        /// <summary>
        /// Gets the image name.
        /// </summary>
        public string ImageName
        {
            get { return "CopyObjectsCommand.png"; }
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        public string Key
        {
            get { return "CK3BA0F3779CF"; }
        }

        /// <summary>
        /// Gets the command name, resource based
        /// </summary>
        public string CommandName
        {
            get
            {
                return StringTable.CommandLine_CopyObjects_CommandName;
            }
        }

        /// <summary>
        /// Gets the caption, resource based
        /// </summary>
        public string Caption
        {
            get
            {
                return StringTable.CommandLine_CopyObjects_Caption;
            }
        }

        /// <summary>
        /// Gets the help topic.
        /// </summary>
        public string HelpTopic
        {
            get { return "TCH_COACooperativeAdjustment"; }
        }

        /// <summary>
        /// Gets or sets CommandCancelledAction.
        /// </summary>
        public Action CommandCancelledAction
        {
            get
            {
                return this.commandCancelledAction;
            }

            set
            {
                this.commandCancelledAction = value;
            }
        }

        /// <summary>
        /// Gets the license features.
        /// </summary>
        public Feature[] LicenseCodes
        {
            get
            {
                return LicenseFeatures;
            }
        }

        /// <summary>
        /// Checks that the license features are valid.
        /// </summary>
        /// <returns>Is the license valid.</returns>
        public bool IsLicenseValid()
        {
            return true;
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="platform">Platform object.</param>
        /// <param name="observer">Observer being used.</param>
        /// <returns>
        /// Result of execution.
        /// </returns>
        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            // Nothing can be copied without an assumed project, so the command reports this and
            // returns null before any input is gathered.
            if (platform.ClientSupport.InputSettings.AssumedProject == null)
            {
                platform.WriteToConsole(StringTable.CopyObjects_Execute_Project_required);
                return null;
            }

            var project = platform.ClientSupport.InputSettings.AssumedProject;
            var createdObjectSerials = new System.Collections.Generic.List<uint>();

            var moveObjectData = new MoveObjectsCommandHelper.MoveObjectsInputData();
            // Marks the shared input as a copy operation, so the helper gathers input for copying
            // rather than moving.
            moveObjectData.IsCopy = true;

            while (platform.CommandRunning)
            {
                // The previous pass's data is passed back in, so each new prompt starts from the
                // last answers; a null result means the input was abandoned.
                moveObjectData = await MoveObjectsCommandHelper.CreateMoveObjectsData(platform, moveObjectData);
                if (moveObjectData == null)
                {
                    break;
                }

                var objectsToCopy = moveObjectData.ObjectsToMove.Select(x => x.Item2).ToList();
                // Dependents of the picked objects are appended so they are copied together with
                // them.
                var objects = MoveObjectsCommandHelper.GetDependentObjects(project, objectsToCopy);
                if (objects.Any())
                {
                    objectsToCopy.AddRange(objects);
                }

                var transfromData = moveObjectData.TransformData;

                // An empty object list or a missing transform ends the whole command rather than
                // skipping one pass.
                if (!objectsToCopy.Any() || transfromData == null)
                {
                    break;
                }

                // The work is handed to the observer as an action instead of being run here, so it
                // reads the variables it captures, such as createdObjectSerials and
                // moveObjectData, when the observer invokes it.
                observer.OnNext(
                    () =>
                    {
                        int notCopiedObjectCount;
                        // The list is replaced by what CreateCopy returns, so the move below acts
                        // on the new objects and not on the picked ones; all of them go to the
                        // layer selected in the layer picker.
                        objectsToCopy = MoveObjectsCommandHelper.CreateCopy(platform.ClientSupport.InputSettings.AssumedProject, objectsToCopy, platform.LayerPickerControl.SelectedSerialNumber, out notCopiedObjectCount);
                        createdObjectSerials.AddRange(objectsToCopy.Select(x => x.SerialNumber));

                        // The input of this pass is stored as the command's default settings.
                        MoveObjectsCommandHelper.SaveDefaultSettings(platform.ClientSupport.CommandSettings, moveObjectData);
                        int createdObjectCount;
                        int ignoredObjectCount;
                        MoveObjectsCommandHelper.MoveObject(project, objectsToCopy, transfromData, platform.LayerPickerControl.SelectedSerialNumber, out createdObjectCount, out ignoredObjectCount);
                        // Objects that CreateCopy could not copy are counted as ignored too. For
                        // example, 2 not copied plus 1 ignored by the move reports 3.
                        ignoredObjectCount += notCopiedObjectCount;
                        // Each count is written only when it is non-zero, so a pass with nothing
                        // ignored prints only the copied message.
                        if (createdObjectCount != 0)
                        {
                            platform.WriteToConsole(string.Format(StringTable.CopyObjects_Execute_ObjectsAreCopied, createdObjectCount));
                        }

                        if (ignoredObjectCount != 0)
                        {
                            platform.WriteToConsole(string.Format(StringTable.CopyObjects_Execute_ObjectsAreIgnored, ignoredObjectCount));
                        }

                        // The global selection is replaced by the new objects, not added to.
                        platform.ClientSupport.GlobalSelection.SetSelection(objectsToCopy.Select(x => x.SerialNumber).ToArray());
                    });
            }

            // Holds the serials from every pass whose action has already run; when the command
            // ends at the first prompt, the array is empty, not null.
            return createdObjectSerials.ToArray();
        }
    }
}
