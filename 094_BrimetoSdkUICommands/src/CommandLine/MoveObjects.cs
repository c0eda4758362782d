namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    using Resources;
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.License;

    public class MoveObjects : ICommandLineCommand, ILicense
    {
        public static Feature[] LicenseFeatures = new Feature[] { Feature.SoftwareDevelopmentKit, Feature.SDKAutocadOrMicrostation }; 

        public string ImageName => @"Resources/32x32/MoveObjects.bmp";

        public string Key => "movo";

        public string CommandName => StringTable.CommandLine_MoveObjects_CommandName;

        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            // Check a project is assumed.
            if (platform.ClientSupport.InputSettings.AssumedProject == null)
            {
                platform.WriteToConsole(StringTable.MoveObjects_Execute_Project_required);
                return null;
            }

            IProject project = platform.ClientSupport.InputSettings.AssumedProject;

            // Declare a variable to hold moved object serials and initialize it.
            uint[] movedObjectSerials = new uint[1];

            var moveObjectData = new MoveObjectsCommandHelper.MoveObjectsInputData();

            moveObjectData = await MoveObjectsCommandHelper.CreateMoveObjectsData(platform, moveObjectData);

            if (moveObjectData == null)
            {
                return movedObjectSerials;
            }

            List<ISnapIn> objectsToMove = moveObjectData.ObjectsToMove.Select(x=>x.Item2).ToList();

            var dependentObjects = MoveObjectsCommandHelper.GetDependentObjects(project,objectsToMove);

            if (dependentObjects.Any())
            {
                objectsToMove.AddRange(dependentObjects);
            }

            var transfromData = moveObjectData.TransformData;

            if (!objectsToMove.Any() || transfromData == null)
            {
                return movedObjectSerials;
            }

            observer.OnNext(() =>
            {
                int movedCount;
                int ignoredCount;
                movedObjectSerials = MoveObjectsCommandHelper.MoveObject(project, objectsToMove, transfromData, platform.LayerPickerControl.SelectedSerialNumber, out movedCount, out ignoredCount);
                MoveObjectsCommandHelper.SaveDefaultSettings(platform.ClientSupport.CommandSettings, moveObjectData);

                if (movedCount != 0)
                {
                    platform.WriteToConsole(string.Format(StringTable.MoveObjects_Execute_ObjectsAreMoved, movedCount));
                }

                if (ignoredCount != 0)
                {
                    platform.WriteToConsole(string.Format(StringTable.MoveObjects_Execute_ObjectsAreIgnored, ignoredCount));
                }

                platform.ClientSupport.GlobalSelection.ClearSelection();
                platform.ClientSupport.GlobalSelection.SetSelection(movedObjectSerials);
            });

            return movedObjectSerials;
        }

        public string Caption => StringTable.CommandLine_MoveObjects_Caption;

        public string HelpTopic => "SDK_Gui_Command_Objects_Move";

        public Action CommandCancelledAction { get; set; }

        public Feature[] LicenseCodes => LicenseFeatures;

        public bool IsLicenseValid()
        {
#if !DEBUG && !POCKET
            return LicenseManager.Instance.ValidLicense;
#else
            return true;
#endif
        }
    }
}
