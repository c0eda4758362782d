/*
 * Implements a command-line command that rotates objects in the assumed project, optionally
 * rotating copies instead of the originals. Execute reads the stored copy flag and lets
 * MoveObjectsCommandHelper collect the objects and the transform from the user. It then adds
 * objects that depend on the chosen ones and posts the actual change to the observer through
 * OnNext. Inside that action the objects are copied if requested, rotated, counted on the console
 * and made the global selection, and the settings are stored for the next run.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.UI.Commands.CommandLine.Keywords;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    public class RotateObjects : ICommandLineCommand, ILicense
    {
        const string OperationKey = "CommandRotateObjects_Constant_Operation";

        /// <summary>
        /// LicenseCodes reports these features, but IsLicenseValid does not consult them.
        /// </summary>
        public static Feature[] LicenseFeatures = new[] { Feature.CivilCADFeature, Feature.LandXmlFeature };

        private Action commandCancelledAction;

        #region properties

        public string ImageName
        {
            get { return "vce.snapinexportdata.png"; }
        }

        public string Key
        {
            get { return "ROTATEOBJECTS"; }
        }

        public string CommandName
        {
            get { return StringTable.CommandLine_RotateObjects_CommandName; }
        }

        public async Task<object> Execute( ICommandLineCommandPlatform platform, IPlatformActionObserver observer )
        {
            MoveObjectsCommandHelper.MoveObjectsInputData moveObjectData;
            // An empty array is returned when input is cancelled or there is nothing to rotate,
            // while null is returned only when no project is assumed.
            uint[] rotatedObjectSerials = new uint[0];

            if( platform.ClientSupport.InputSettings.AssumedProject is null )
            {
                platform.WriteToConsole( StringTable.RotateObjects_Execute_Project_required );
                return null;
            }
            IProject project = platform.ClientSupport.InputSettings.AssumedProject;

            moveObjectData = new MoveObjectsCommandHelper.MoveObjectsInputData();
            // This is the previous run's copy choice, false on the first run. The helper receives
            // it and may change it.
            moveObjectData.IsCopy = platform.ClientSupport.CommandSettings.GetBoolean( "RotateObjects.IsCopy", false );

            moveObjectData = await MoveObjectsCommandHelper.CreateRotateObjectsData( platform, moveObjectData );

            if( moveObjectData is null )
                return rotatedObjectSerials;

            // ObjectsToMove holds pairs, and only the second element of each pair is rotated.
            var objectsToMove = moveObjectData.ObjectsToMove.Select( x => x.Item2 ).ToList();

            // Dependents are found from the user's picks alone and appended after them, so they
            // come last in the list.
            var dependentObjectsToMove = MoveObjectsCommandHelper.GetDependentObjects( project, objectsToMove );

            if( dependentObjectsToMove.Any() )
                objectsToMove.AddRange( dependentObjectsToMove );

            TransformData transfromData = moveObjectData.TransformData;

            // This check comes after the dependents are added, so an empty pick with dependents
            // would still proceed.
            if( !objectsToMove.Any() || ( transfromData is null ) )
                return rotatedObjectSerials;

            // rotatedObjectSerials is reassigned inside this action, so Execute returns the
            // rotated serials only if the observer has run the action by the time of the return;
            // otherwise it returns the empty array.
            observer.OnNext( () =>
                             {
                                 // This holds the out count from CreateCopy, which is added to the
                                 // ignored total. It stays 0 without copying. For example, 3
                                 // ignored by MoveObject plus a layer count of 2 reports 5.
                                 int layer = 0;
                                 if( moveObjectData.IsCopy )
                                 {
                                     // The copies replace the list, so the copies are rotated and
                                     // the originals stay where they were.
                                     objectsToMove = MoveObjectsCommandHelper.CreateCopy( platform.ClientSupport.InputSettings.AssumedProject, objectsToMove, platform.LayerPickerControl.SelectedSerialNumber, out layer );
                                 }
                                 rotatedObjectSerials = MoveObjectsCommandHelper.MoveObject( project, objectsToMove, transfromData, platform.LayerPickerControl.SelectedSerialNumber, out var rotatedObjectsCount, out var ignoredObjectsCount );

                                 ignoredObjectsCount = ignoredObjectsCount + layer;

                                 // The copy flag and the defaults are saved only when the rotation
                                 // runs, so a cancelled run keeps the earlier values.
                                 platform.ClientSupport.CommandSettings.SetBoolean( "RotateObjects.IsCopy", moveObjectData.IsCopy );
                                 // Save settings in between runs of the command
                                 MoveObjectsCommandHelper.SaveDefaultSettings( platform.ClientSupport.CommandSettings, moveObjectData );

                                 if( rotatedObjectsCount > 0 )
                                     platform.WriteToConsole( String.Format( StringTable.RotateObjects_Execute_ObjectsAreRotated, rotatedObjectsCount ) );
                                 if( ignoredObjectsCount > 0 )
                                     platform.WriteToConsole( String.Format( StringTable.RotateObjects_Execute_ObjectsAreIgnored, ignoredObjectsCount ) );

                                 // Make sure that the rotated objects are in the client selection
                                 platform.ClientSupport.GlobalSelection.ClearSelection();
                                 platform.ClientSupport.GlobalSelection.SetSelection( rotatedObjectSerials ); // Preserve the order in which the objects were entered
                             } );

            return rotatedObjectSerials;
        }

        public string Caption
        {
            get { return StringTable.CommandLine_RotateObjects_Caption; }
        }

        public string HelpTopic
        {
            get { return "Commands_CommandLine_RotateObjects"; }
        }

        public Action CommandCancelledAction
        {
            get { return commandCancelledAction; }
            set { commandCancelledAction = value; }
        }

        public Feature[] LicenseCodes
        {
            get { return LicenseFeatures; }
        }

        public bool IsLicenseValid()
        {
            // This always reports a valid license, whatever features are listed.
            return true;
        }

        #endregion
    }
}
