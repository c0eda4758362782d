/*
 * Mirrors project objects across a line given by two picked points, as a command-line command, and
 * can delete the originals. Execute takes the objects from the current selection or from a prompt.
 * It then finds a coordinate system to lock input to and asks for a from point and a to point; at
 * the to-point prompt the DeleteSource/RetainSource keyword can be switched. CreateTransfomrData
 * turns the two points into three transforms. The copying, transforming, optional deletion and
 * saving of the keyword choice all run inside the action handed to the observer. While the prompts
 * run, an entity-deleted subscription keeps the pending object list current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Utils;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.License;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.EditLocking;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    using Brimeto.Sdk.Interfaces.UI;

    public class MirrorObjects : ICommandLineCommand, ILicense
    {
        private Action commandCancelledAction;
        /// <summary>
        /// Keyword identifiers; Execute compares the current keyword against DeleteSource to decide
        /// whether the originals are removed after mirroring.
        /// </summary>
        private const string DeleteSource = "DeleteSource";
        private const string RetainSource = "RetainSource";
        /// <summary>
        /// Command-settings key holding the last delete/retain choice, read by
        /// GetDeleteKeywordGroup and written at the end of the mirror action, so the next run
        /// starts with the previous choice.
        /// </summary>
        private const string key_DeleteSource = "CommandMirrorObjects_Constant_DeleteSource";

        /// <summary>
        /// Filled by the static constructor and exposed through LicenseCodes.
        /// </summary>
        public static Feature[] LicenseFeatures;

        public string ImageName
        {
            get { return Images.Mirror_ImageName; }
        }

        public string Key
        {
            get { return Keys.Mirror_CommandKey; }
        }

        public string CommandName
        {
            get { return StringTable.CommandLine_MirrorObjects_CommandName; }
        }

        /// <summary>
        /// Prompts for objects and two points, then hands the mirror work to the observer and
        /// returns the serials of the created copies. Each early exit (no project, selection
        /// cancelled, a point prompt cancelled) returns before any copy is made.
        /// </summary>
        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            var inputSettings = platform.ClientSupport.InputSettings;
            {
                // Without an assumed project there is nothing to look entities up in, so the
                // command stops after a console message.
                if (inputSettings.AssumedProject == null)
                {
                    platform.WriteToConsole(StringTable.MirrorObjects_Execute_Project_required_to_mirror_objects);
                    return null;
                }
            }

            var project = inputSettings.AssumedProject;

            // Starts empty and is returned as is on every early exit; it is only filled when the
            // observer action runs DoMirror.
            var createdObjectSerials = new List<uint>();
            Action disposeAction = null;

            try
            {
                // Pre-selected members are used first, after filtering through IsValidTargetObject
                // and IsCopyAllowed; the user is prompted only if none survive the filter.
                List<ISnapIn> objectsToMirror =
                    GetListOfValidObjectsToMirror(project, platform.ClientSupport.GlobalSelection.SelectedMembers);
                {
                    if (!objectsToMirror.Any())
                    {
                        objectsToMirror =
                            await
                                GetUserSelectedObjects(platform);
                    }
                }

                // objectsToDelete refers to the same list; null here means the selection prompt
                // was cancelled.
                var objectsToDelete = objectsToMirror;
                {
                    if (objectsToDelete == null)
                    {
                        return createdObjectSerials;
                    }
                }

                {
                    // While the prompts are waiting, another party may delete an object that is
                    // queued for mirroring. The handler removes that object from the list. If the
                    // list becomes empty, it cancels the current input so the pending point prompt
                    // ends instead of mirroring nothing. The subscription's Dispose method is kept
                    // in disposeAction.
                    if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
                    {
                        disposeAction +=
                            platform.ClientSupport.ModelEvents.EntityDeletedObservable.Subscribe(
                                args =>
                                {
                                    uint deletedSerial = args.EntitySerialNumber;
                                    ISnapIn deletedObject = objectsToMirror.FirstOrDefault(
                                        a => a.SerialNumber == deletedSerial);

                                    if (deletedObject != null)
                                    {
                                        objectsToMirror.EnsureRemoved(deletedObject);
                                    }

                                    if (!objectsToMirror.Any())
                                    {
                                        platform.CancelCurrentInput();
                                    }
                                }).Dispose;
                    }
                }
                // Either null or the coordinate system of the single container that holds all
                // transformable objects; the from-point prompt locks to it.
                var mirroringPlane = GetMirroringPlane(project, objectsToMirror);

                // Filled by the from-point validation callback. The to-point prompt needs this
                // control for its UCS and anchor, and CreateTransfomrData needs its ResultUCS.
                ICoordinateEditControl coordinateFrom = null;
                var action = new Action<ICoordinateEditControl>((control) =>
                                                                {
                                                                    coordinateFrom = control;
                                                                }
                    );

                var point = await GetFromPoint(platform, mirroringPlane, action);
                {
                    if (point.IsUndefined)
                    {
                        return createdObjectSerials;
                    }
                }

                // The keyword group is built before the to-point prompt so the user can toggle
                // delete/retain there; its current keyword is read later inside the mirror action.
                KeywordGroup deleteKeyword = GetDeleteKeywordGroup(platform.ClientSupport.CommandSettings);

                Point3D target =
                    (await
                     GetToPoint(platform, deleteKeyword, coordinateFrom));
                {
                    if (target.IsUndefined)
                    {
                        return createdObjectSerials;
                    }
                }

                // coordinateFrom is set here because the from point was accepted by the validation
                // callback in GetFromPoint.
                TransformData[] transformData = CreateTransfomrData(point, target, coordinateFrom.ResultUCS);

                // The mirror work is passed to the observer as an action rather than run here. The
                // deletion subscription is disposed first, so deleting the sources does not feed
                // back into objectsToMirror.
                observer.OnNext(() =>
                                            {
                                                if (disposeAction != null)
                                                {
                                                    disposeAction();
                                                }
                                                var deleteSource = deleteKeyword.CurrentKeyword.Equals(DeleteSource);


                                                // The copies are made before the sources are
                                                // deleted, because the copies are built from the
                                                // sources.
                                                createdObjectSerials =
                                                    DoMirror(project, objectsToMirror,
                                                             transformData, platform.LayerPickerControl.SelectedSerialNumber);
                                                if (deleteSource)
                                                {
                                                    // ToList passes a separate list, so the deletion
                                                    // does not work on the same list instance that
                                                    // DoMirror used.
                                                    Delete.DeleteObjects((Project)project,
                                                                         objectsToMirror.ToList(),
                                                                         () => platform.ClientSupport.GlobalSelection.ClearSelection(),
                                                                         message => platform.WriteToConsole(message),
                                                                         snapIn => platform.ClientSupport.EntityWrapperFactory.Create(snapIn));
                                                }

                                                // Stores the choice used in this run, so
                                                // GetDeleteKeywordGroup preselects it next time.
                                                platform.ClientSupport.CommandSettings.SetBoolean(key_DeleteSource, deleteSource);
                                            });
            }
            catch (Exception)
            {
            }
            finally
            {
                {
                    // Releases the entity-deleted subscription on every exit path, including the
                    // early returns inside the try.
                    if (disposeAction != null)
                    {
                        disposeAction();
                    }
                }
            }

            return createdObjectSerials.ToArray();
        }

        /// <summary>
        /// Collects the container serial of each transformable object that has a coordinate system
        /// definition. A plane is returned only when exactly one container serial is collected. For
        /// example, two lines inside the same container give one serial and that container's
        /// coordinate system. Objects spread over two containers give two serials and null, so
        /// input is not locked.
        /// </summary>
        private static ICoordinateSystemDefinition GetMirroringPlane
            (IProject project, IEnumerable<ISnapIn> objectsToMirror)
        {
            var containerSerials = new List<uint>();
            foreach (ISnapIn snapIn in objectsToMirror)
            {
                var graphicalRepresentation = snapIn as IRepresentGraphically;
                {
                    if (graphicalRepresentation != null &&
                        graphicalRepresentation.CanTransform)
                    {
                        var definition = ISnapInHelpers.GetCoordinateSystemDefinition(snapIn);
                        {
                            if (definition != null)
                            {
                                containerSerials.EnsureAdded(definition.ContainerSerial);
                            }
                        }
                    }
                }
            }

            {
                if (containerSerials.Count == 1)
                {
                    // The single container is resolved through the project's concordance. It can
                    // be a spatial container or a plan-set sheet view, and either one supplies a
                    // coordinate system definition.
                    var column = ((IProjectInternals)project).Concordance.Lookup(containerSerials.First());
                    var spacialContainer = column as ISpacialContainer;
                    {
                        if (spacialContainer != null)
                        {
                            return spacialContainer.CoordinateSystemDefinition;
                        }
                    }

                    var planset = column as PlanSetSheetViews;
                    {
                        if (planset != null)
                        {
                            return ((ViewContainerBase)planset).CoordinateSystemDefinition;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Creates the two keywords that go along with the Mirror command.
        /// RetainSource - keeps the objects that are being mirrored.
        /// DeleteSource - removes the objects being mirrored.
        /// </summary>
        private static KeywordGroup GetDeleteKeywordGroup(ICommandSettings commandSettings)
        {
            // The group holds both keywords. The current one starts from the saved setting, which
            // defaults to true, so a first run with nothing saved preselects DeleteSource.
            var keyword =
                new KeywordGroup(
                    new IKeyword[]
                    {
                        new Keyword(DeleteSource, Keys.CommandMirrorObjects_Constant_DeleteSource,
                                    StringTable.CommandLine_MirrorObjects_KeywordCaption_DeleteSource),
                        new Keyword(RetainSource, Keys.CommandMirrorObjects_Constant_RetainSource,
                                    StringTable.CommandLine_MirrorObjects_KeywordCaption_RetainSource)
                    },
                    "", true);
            {
                if (commandSettings.GetBoolean(key_DeleteSource, true))
                {
                    keyword.CurrentKeyword = keyword.Get(DeleteSource);
                }
                else
                {
                    keyword.CurrentKeyword = keyword.Get(RetainSource);
                }
            }
            return (keyword);
        }

        /// <summary>
        /// Builds the transforms that mirror about the line from the reference
        /// point to the target point.
        /// </summary>
        /// <param name="ptFrom">Reference point</param>
        /// <param name="ptTo">Target point</param>
        /// <param name="viewUcs">UCS matrix to calculate the rotation from</param>
        /// <returns>Rotate, mirror and rotate-back transforms.</returns>
        public static TransformData[] CreateTransfomrData(Point3D ptFrom, Point3D ptTo, Matrix4D viewUcs)
        {
            {
                // A from point without a Z value (NaN) is put on Z = 0, so the difference vector
                // and the matrices built from ptFrom get finite values.
                if (Double.IsNaN(ptFrom.Z))
                {
                    ptFrom.Z = 0;
                }
            }

            // The direction of the mirror line relative to the from point; its deflection from the
            // Y axis gives the rotation angle.
            var ptToTemp = ptTo - ptFrom;

            var angle = Vector3D.DeflectionAngle(ptToTemp, new Vector3D(0, 1));

            // Without a UCS, all three matrices pivot on ptFrom. The first rotates by the negated
            // angle, the second scales X by -1, and the third rotates back by the angle. Applied
            // in that order they reflect across the line through ptFrom along the picked
            // direction.
            Matrix4D viewMatrix = Matrix4D.BuildTransformMatrix(ptFrom, ptFrom, -angle, 1, 1, 1);
            Matrix4D mirrorMatrix = Matrix4D.BuildTransformMatrix(ptFrom, ptFrom, 0, -1, 1, 1);
            Matrix4D rotationMatrix = Matrix4D.BuildTransformMatrix(ptFrom, ptFrom, angle, 1, 1, 1);
            Matrix4D normalMatrix = null;
            Matrix4D cs;

            {
                // With a non-identity UCS, the angle is measured in the UCS plane instead, using
                // rows of the normal-colinear matrix as reference axes. Each of the three
                // operations is then built at the origin and conjugated by that frame, moved to
                // ptFrom, so rotation and mirroring happen within the UCS plane around the from
                // point.
                if (viewUcs != null &&
                    !viewUcs.IsIdentity)
                {
                    normalMatrix = UCSHelper.MakeNormalColinearMatrix(viewUcs);

                    angle = Vector3D.ThreeDimensionsAngleBetween(
                        ptToTemp, normalMatrix.Row(1), normalMatrix.Row(2) * -1);

                    {
                        if (angle > 270)
                            angle -= 360;
                        if (angle < 360 - 270)
                            angle += 360;
                    }

                    //The translate axis of the matrix must move to the related corrdinates
                    var normalMatrixTemp = normalMatrix.Clone();
                    normalMatrixTemp.TranslateX = ptFrom.X;
                    normalMatrixTemp.TranslateY = ptFrom.Y;
                    normalMatrixTemp.TranslateZ = ptFrom.Z;

                    cs = Matrix4D.BuildTransformMatrix(Point3D.Zero, Point3D.Zero, -angle, 1, 1, 1);
                    viewMatrix =
                        Matrix4D.Inverse_Full(normalMatrixTemp)*cs.Clone()*normalMatrixTemp;

                    cs = Matrix4D.BuildTransformMatrix(Point3D.Zero, Point3D.Zero, 0, -1, 1, 1);
                    mirrorMatrix =
                        Matrix4D.Inverse_Full(normalMatrixTemp)*cs.Clone()*normalMatrixTemp;

                    cs = Matrix4D.BuildTransformMatrix(Point3D.Zero, Point3D.Zero, angle, 1, 1, 1);
                    rotationMatrix =
                        Matrix4D.Inverse_Full(normalMatrixTemp)*cs.Clone()*normalMatrixTemp;
                }
            }

            // Each TransformData carries the UCS normal matrix, which stays null in the plain
            // case.
            var transformTo = new TransformData(viewMatrix, normalMatrix);
            var transformFrom = new TransformData(mirrorMatrix, normalMatrix);
            var tr = new TransformData(rotationMatrix, normalMatrix);

            // Only the middle transform is flagged as mirrored, since the two rotations do not
            // change handedness.
            transformFrom.IsMirrored = true;

            // The order matters: DoMirror applies the transforms in array order, rotate, mirror,
            // then rotate back.
            return new[]{transformTo, transformFrom, tr};
        }

        /// <summary>
        /// Copies the given objects onto the target layer and applies the
        /// mirror transforms to the copies.
        /// </summary>
        /// <returns>Serial numbers of the created copies.</returns>
        public static List<uint> DoMirror(IProject project, List<ISnapIn> objectsToMirror,
                                          TransformData[] transformData, uint targetLayer)
        {
            int copyCount = 0;
            // Copies are placed on targetLayer, which Execute takes from the layer picker.
            var copies = MoveObjectsCommandHelper.CreateCopy(project, objectsToMirror, targetLayer, out copyCount);
            {
                // The full set of copy serials is given to NeedToTransform with each copy. Each
                // copy it accepts gets all three transforms in order.
                var array = copies.Select(x => x.SerialNumber).ToArray();

                foreach (var s in copies)
                {
                    if (MoveObjectsCommandHelper.NeedToTransform(array, s))
                    {
                        transformData.ForEach(a => ((IRepresentGraphically) s).Transform(a));
                    }
                }
            }

            // The serials are those of the copies, not of the source objects.
            return copies.Select(x => x.SerialNumber).ToList();
        }

        /// <summary>
        /// Filtering runs in two passes. The first keeps objects that pass IsValidTargetObject. The
        /// second asks IsCopyAllowed about each survivor with the whole candidate list, so that
        /// check can depend on which other objects are being copied together. Each selected member
        /// is cast to ISnapIn.
        /// </summary>
        private static List<ISnapIn> GetListOfValidObjectsToMirror(IProject project, ICollectionOfEntities selectedObjects)
        {
            var allObjects = new List<ISnapIn>();
            foreach (object o in selectedObjects)
            {
                var snapin = (ISnapIn)o;
                {
                    if (IsValidTargetObject(project, snapin))
                    {
                        allObjects.Add(snapin);
                    }
                }
            }

            var result = new List<ISnapIn>();
            foreach (var o in allObjects)
            {
                var snapin = o;
                {
                    if (MoveObjectsCommandHelper.IsCopyAllowed(project, allObjects, snapin))
                    {
                        result.Add(snapin);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The checks run in order. A copyable object is accepted at once. An object that is not
        /// graphical or cannot transform is also accepted. A transformable object must be a project
        /// entity with a parent container, taken from CopyTargetContainer when it provides one and
        /// otherwise from its site, and it must carry no edit locks.
        /// </summary>
        public static bool IsValidTargetObject(IProject project, ISnapIn snapin)
        {
            var copy = snapin as ICopy;
            {
                if (copy != null && copy.CanCopy)
                {
                    return true;
                }
            }

            var graphical = snapin as IRepresentGraphically;
            {
                if (graphical == null || !graphical.CanTransform)
                {
                    return true;
                }
            }

            var projectEntity = snapin as IProjectEntity;
            {
                if (projectEntity == null)
                {
                    return false;
                }
            }

            ISnapIn parent = null;
            var siteProvider = snapin as IDuplicatableTargetContainer;
            {
                if (siteProvider != null)
                {
                    parent = siteProvider.CopyTargetContainer as ISnapIn;
                }
                else
                {
                    parent = projectEntity.GetSite() as ISnapIn;
                }
            }

            {
                if (parent == null)
                {
                    return false;
                }
            }

            return EditLockingManager.GetAllLocks(project, snapin).IsEmpty;
        }

        /// <summary>
        /// Locks input to the mirroring plane, which may be null, and turns off projection-plane
        /// transforms for both input and output. The validation callback rejects coordinates that
        /// are neither 2D nor 3D. On acceptance it passes the control to setCoordinateEdit, so
        /// Execute gets it. Cancel gives Point3D.Undefined, which Execute treats as a stop.
        /// </summary>
        private static async Task<Point3D> GetFromPoint(ICommandLineCommandPlatform platform, ICoordinateSystemDefinition coordinateSystem, Action<ICoordinateEditControl> setCoordinateEdit)
        {
            var result =
                await
                platform.GetCoordinate(StringTable.CommandLine_MirrorObjects_Prompt_InputFromPoint,
                                       (control) =>
                                           {
                                               control.ProjectionPlaneTransform_Input = false;
                                               control.ProjectionPlaneTransform_Output = false;
                                               control.LockedCoordinateSystem = coordinateSystem;
                                           },
                                       (control) =>
                                           {
                                               if (!control.Coordinate.Is2D && !control.Coordinate.Is3D)
                                               {
                                                   return false;
                                               }
                                               setCoordinateEdit(control);
                                               return true;
                                           });

            switch (result.Status)
            {
                case GetCoordinateStatus.Cancel:
                    return Point3D.Undefined;
                case GetCoordinateStatus.GetCoordinate:
                    break;
                default:
                    throw new Exception("This should not happen.");
            }

            {
                if (result.Value.Is2D || result.Value.Is3D)
                {
                    return result.Value;
                }
            }
            return Point3D.Undefined;
        }

        /// <summary>
        /// Re-prompts while the command runs. A keyword entry switches the delete/retain choice and
        /// asks again. An unknown keyword prints an error and also asks again. A coordinate ends
        /// the loop. When the from point was picked in a window, the to-point input uses the same
        /// UCS and coordinate system and anchors at the from coordinate. If the command stops
        /// running, Point3D.Undefined is returned.
        /// </summary>
        private static async Task<Point3D> GetToPoint(ICommandLineCommandPlatform platform, KeywordGroup deleteKeyword, ICoordinateEditControl coordinateEditFrom)
        {
            while (platform.CommandRunning)
            {
                var result =
                    await
                    platform.GetCoordinateOrKeyword(StringTable.CommandLine_MirrorObjects_Prompt_InputToPoint,
                                                    new IKeywordGroup[] { deleteKeyword }, null,
                                                    (control) =>
                                                        {
                                                            control.ProjectionPlaneTransform_Input = false;
                                                            control.ProjectionPlaneTransform_Output = false;

                                                            {
                                                                if (coordinateEditFrom.ClickWindow != null)
                                                                {
                                                                    control.LockedUCS = coordinateEditFrom.ResultUCS;
                                                                    control.LockedCoordinateSystem =
                                                                        coordinateEditFrom.ResultCoordinateSystem;
                                                                    control.AnchorPoint =
                                                                        new MousePosition(coordinateEditFrom.ClickWindow,
                                                                                          coordinateEditFrom.Coordinate,
                                                                                          coordinateEditFrom.ResultCoordinateSystem);
                                                                }
                                                            }
                                                        },
                                                    (control) =>
                                                        {
                                                            return control.Coordinate.Is2D ||
                                                                   control.Coordinate.Is3D;
                                                        });

                switch (result.Status)
                {
                    case GetCoordinateStatus.Cancel:
                        return Point3D.Undefined;
                    case GetCoordinateStatus.GetCoordinate:
                        return result.Value;
                    case GetCoordinateStatus.GetKeyword:
                        if (!deleteKeyword.SetCurrentKeyword(result.Keyword.Value))
                        {
                            platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                        }
                        break;
                    default:
                        throw new Exception(StringTable.MirrorObjects_GetToPoint_This_should_not_happen);
                }
            }

            return Point3D.Undefined;
        }

        /// <summary>
        /// Escape is not allowed for this prompt. The validity callback filters candidate entities
        /// through IsValidTargetObject by serial, and an empty selection is refused with a message.
        /// A selection that the second filter pass empties leads to a new prompt while the command
        /// is still running. Cancel, or the command no longer running, returns null, which Execute
        /// treats as a stop.
        /// </summary>
        private static async Task<List<ISnapIn>> GetUserSelectedObjects(ICommandLineCommandPlatform platform)
        {
            var project = platform.ClientSupport.InputSettings.AssumedProject;

            while (true)
            {
                var selStatus =
                    await
                    platform.GetEntityCollection(StringTable.CommandLine_MirrorObjects_Prompt_SelectObjects,
                                                 ctrl =>
                                                     {
                                                         ctrl.IsEntityValidCallback = (uint n) =>
                                                             {
                                                                 var it = ((IProjectInternals)project).Concordance.Lookup(n);
                                                                 return IsValidTargetObject(project, it);
                                                             };
                                                     },
                                                 ctrl =>
                                                 {
                                                     if (ctrl.SelectedMembers(project).Count < 1) //-V3102
                                                     {
                                                         platform.WriteToConsole(StringTable.CommandLine_Common_Error_NoSelection);
                                                         return false;
                                                     }
                                                     return true;
                                                 }, allowEscape:false);
                List<ISnapIn> objectsToDelete;

                switch (selStatus.Status)
                {
                    case GetMemberStatus.Cancel:
                        return null;
                    case GetMemberStatus.SelectedObjects:
                        var response =
                            GetListOfValidObjectsToMirror(project, selStatus.Value);
                        {
                            if (response.Any())
                            {
                                return (objectsToDelete = response);
                            }
                        }
                        break;
                    default:
                        throw new Exception(
                            StringTable.MirrorObjects_GetUserSelectedObject_This_should_not_be_triggered);
                }

                {
                    if (platform.CommandRunning)
                    {
                        continue;
                    }
                    return null;
                }
            }
        }

        public string Caption
        {
            get { return StringTable.CommandLine_MirrorObjects_Caption; }
        }

        public string HelpTopic
        {
            get { return Keys.CommandMirrorObjects_HelpTopic; }
        }

        /// <summary>
        /// Stored in the backing field; nothing in this class invokes it.
        /// </summary>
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
            return true;
        }

        static MirrorObjects()
        {
            // LicenseCodes returns this array.
            LicenseFeatures = new Feature[]{(Feature)1, (Feature)0x000D};
        }
    }
}
