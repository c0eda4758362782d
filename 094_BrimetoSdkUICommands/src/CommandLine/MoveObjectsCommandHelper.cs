/*
 * Runs the command-line prompts for moving, copying and rotating selected graphical entities, then
 * applies the resulting transforms. CreateMoveObjectsData and CreateRotateObjectsData fill one
 * MoveObjectsInputData in a fixed order: they take the global selection or prompt for one, ask for
 * a base point, then ask for a target point or an angle while a ShowDragHandler previews the drag
 * on each mouse move. While the point prompts are active, both subscribe to entity-deletion
 * events, so deleted objects leave the input set and an emptied set cancels the pending input. The
 * filled data yields a TransformData through CreateTransformData, which MoveObject applies;
 * CreateCopy, GetDependentObjects, IsCopyAllowed and NeedToTransform decide what is duplicated,
 * carried along or left untouched. The drag, move and operation keyword groups are built from
 * command settings and mapped back to the enums once the prompts finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.BIMInterfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.Utils;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI.Commands.LinestringHelpers;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    public partial class MoveObjectsCommandHelper
    {
        /// <summary>
        /// Chooses how the preview behaves while the target is picked. NoDrag makes
        /// ShowDragHandler.HasJob false, so mouse moves draw nothing. WithDependent makes
        /// MoveObjectsInputData.WithDependentObject true.
        /// </summary>
        public enum DragMode
        {
            NoDrag = 0,
            Drag,
            WithDependent
        }

        /// <summary>
        /// Mirrors the 2D/3D keyword after the prompts. During StepInputTo, the 3D keyword makes
        /// the code compute a DeltaElevation when no UCS is locked.
        /// </summary>
        public enum MoveMode
        {
            Move2D = 0,
            Move3D,
        }

        /// <summary>
        /// Mutable state gathered across the prompts and returned to the caller. Points start as
        /// Point3D.Undefined and numbers as NaN, both meaning "not entered yet".
        /// CreateTransformData returns null while either point is undefined and treats a NaN
        /// rotation as zero.
        /// </summary>
        public class MoveObjectsInputData
        {
            /// <summary>
            /// The entities to transform, each stored with its serial. AddGraphicallyObjects
            /// replaces the whole list; RemoveObject drops every entry that has a given serial.
            /// </summary>
            private List<(uint serial, ISnapIn Object)> _objectsToMove;
            private Point3D _coordinateFrom = Point3D.Undefined;
            private Point3D _coordinateTo = Point3D.Undefined;
            /// <summary>
            /// Stays NaN unless StepInputTo computes a Z difference in 3D mode with no locked UCS.
            /// CreateTransformData ignores the elevation while it is NaN.
            /// </summary>
            private double _deltaElevation = double.NaN;
            /// <summary>
            /// Stored by StepInputAngle as the negated prompt angle. NaN means no rotation, which
            /// CreateTransformData turns into 0 or into its no-rotation UCS path.
            /// </summary>
            private double _rotation = double.NaN;
            private ICoordinateSystemDefinition _targetCoordinateSystem;
            private IViewSupportsCursor _targetView;
            /// <summary>
            /// The UCS captured from the base-point prompt. When it is null, CreateTransformData
            /// works in world axes and StepInputTo offers the 2D/3D keywords.
            /// </summary>
            private Matrix4D _UCSMatrix;
            /// <summary>
            /// These defaults match the fallbacks of GetDragMode (Drag) and GetMoveMode (Move3D)
            /// for keyword values they do not recognise.
            /// </summary>
            private DragMode _dragMode = DragMode.Drag;
            private MoveMode _moveMode = MoveMode.Move3D;
            /// <summary>
            /// When IsCopy is set on entry and objects are already present, the selection prompt is
            /// skipped. When a base point is also present, the base-point prompt is skipped too.
            /// StepInputAngle can change this flag through the operation keyword.
            /// </summary>
            private bool _isCopy;

            public MoveObjectsInputData()
            {
                _objectsToMove = new List<(uint serial, ISnapIn Object)>();
            }

            public Point3D CoordinateFrom
            {
                get => _coordinateFrom;
                set => _coordinateFrom = value;
            }

            public Point3D CoordinateTo
            {
                get => _coordinateTo;
                set => _coordinateTo = value;
            }

            public double DeltaElevation
            {
                get => _deltaElevation;
                set => _deltaElevation = value;
            }

            public double Rotation
            {
                get => _rotation;
                set => _rotation = value;
            }

            public ICoordinateSystemDefinition TargetCoordinateSystem
            {
                get => _targetCoordinateSystem;
                set => _targetCoordinateSystem = value;
            }

            public IViewSupportsCursor TargetView
            {
                get => _targetView;
                set => _targetView = value;
            }

            public Matrix4D UCSMatrix
            {
                get => _UCSMatrix;
                set => _UCSMatrix = value;
            }

            public DragMode DragMode
            {
                get => _dragMode;
                set => _dragMode = value;
            }

            public MoveMode MoveMode
            {
                get => _moveMode;
                set => _moveMode = value;
            }

            public bool IsCopy
            {
                get => _isCopy;
                set => _isCopy = value;
            }

            /// <summary>
            /// Returns a new array on each call, so a result already being enumerated is not
            /// affected by later RemoveObject calls from the deletion handler.
            /// </summary>
            public (uint serial, ISnapIn Object)[] ObjectsToMove => _objectsToMove.ToArray();

            public bool WithDependentObject => DragMode == DragMode.WithDependent;

            public TransformData TransformData
            {
                get 
                { 
                    // If any selected object is a sheet-view entity, move3D is false.
                    // CreateTransformData then skips its Z branch and scaleZ stays 0.
                    bool move3D = _objectsToMove.Any(x => CommandHelper.IsSheetViewEntity(x.Object)) != true;
                    // isDeltaElevation is true, so DeltaElevation is applied as a relative offset
                    // with scaleZ 1. Example: moving from Z=10 to Z=12 gives DeltaElevation 2;
                    // ptFrom.Z is forced to 0 and ptTo.Z becomes 2.
                    return CreateTransformData(CoordinateFrom, CoordinateTo, UCSMatrix, Rotation, DeltaElevation, move3D, true); 
                }
            }

            /// <summary>
            /// Refills the move set with every entity that is graphical and transformable, and
            /// returns whether any qualified. If the kept entities name exactly one distinct
            /// coordinate-system container, that container's coordinate system becomes
            /// TargetCoordinateSystem. With zero containers or more than one, the previous value
            /// stays.
            /// </summary>
            public bool AddGraphicallyObjects(IProject project, ICollectionOfEntities entities)
            { 
                // Clearing first means an empty or unsuitable collection leaves the set empty and
                // returns false. The callers then fall through to the interactive selection
                // prompt.
                _objectsToMove.Clear();

                List<uint> targetContainerSerials = new List<uint>();
                foreach (ISnapIn entity in entities)
                {
                    if (entity is IRepresentGraphically graphicalyObject && graphicalyObject.CanTransform)
                    {
                        _objectsToMove.Add((entity.SerialNumber, entity));

                        ICoordinateSystemDefinition coordinateSystemDefinition = entity.GetCoordinateSystemDefinition();
                        if (coordinateSystemDefinition != null)
                        {
                            targetContainerSerials.EnsureAdded(coordinateSystemDefinition.ContainerSerial);
                        }
                    }
                }

                // Only a single container gives one clear target system. A single container that
                // is neither a spatial container nor PlanSetSheetViews leaves
                // TargetCoordinateSystem unchanged.
                if (targetContainerSerials.Count == 1)
                {
                    ISnapIn targetContainer = ((IProjectInternals)project).Concordance.Lookup(Enumerable.First<uint>(targetContainerSerials));
                    if (targetContainer is ISpacialContainer sp)
                    {
                        TargetCoordinateSystem = sp.CoordinateSystemDefinition;
                    }
                    else if (targetContainer is PlanSetSheetViews sheetView)
                    {
                        TargetCoordinateSystem = sheetView.CoordinateSystemDefinition;
                    }
                }

                return _objectsToMove.Any();
            }

            /// <summary>
            /// Returns true if at least one entry had the serial. The deletion subscriptions use
            /// this result to decide whether to check for an empty set.
            /// </summary>
            public bool RemoveObject(uint serial)
            {
                return _objectsToMove.RemoveAll(a => a.serial == serial) > 0;
            }

            public bool Contains(uint serial)
            {
                return _objectsToMove.Any(a => a.serial == serial);
            }
        }

        private partial class ShowDragHandler
        {
            private readonly ViewContainerBase _viewContainer;
            /// <summary>
            /// The same keyword group the prompt displays, so a drag keyword chosen mid-prompt
            /// changes HasJob from the next mouse move onward.
            /// </summary>
            private readonly KeywordGroup _dragMode;
            /// <summary>
            /// The last handled pointer position in view pixels. It starts at (0,0), so a first
            /// event exactly at that pixel is skipped as unchanged.
            /// </summary>
            private System.Drawing.Point _prevMousePosition;
            /// <summary>
            /// Copied from the input data when the handler is built. The handler must therefore be
            /// created after StepInputFrom has set CoordinateFrom; StepInputTo and StepInputAngle
            /// both do this.
            /// </summary>
            private Point3D _fromPoint;
            private Point3D _toPoint;
            /// <summary>
            /// Set from the cursor direction in RotateObjectDrag. It stays NaN until the first
            /// mouse move that converts to a defined point.
            /// </summary>
            private double _rotateAngle = double.NaN;
            /// <summary>
            /// The serials being previewed. While the set is null, IsDraggingObject reports false
            /// for every serial.
            /// </summary>
            private HashSet<uint> _objectsToMove;
            private uint _currentLayer;
            private readonly MoveObjectsInputData _inputData;
            private readonly Project _project;
            public ShowDragHandler(IProject project, ViewContainerBase viewContainer, MoveObjectsInputData inputData, KeywordGroup dragModeGroup)
            {
                _viewContainer = viewContainer;
                _inputData = inputData;
                _dragMode = dragModeGroup;
                _fromPoint = inputData.CoordinateFrom;
                _project = (Project)project;
            }

            /// <summary>
            /// True only when the drag group has a current keyword and that keyword is not the
            /// NoDrag value. A group with no current keyword turns the preview off.
            /// </summary>
            public bool HasJob 
            {
                get
                {
                    IKeyword keyword = _dragMode.CurrentKeyword;
                    if (keyword == null)
                    {
                        return false;
                    }

                    return keyword.Equals(StringTable.CommandLine_MoveObjectHelper_KeywordValue_NoDrag) != true;
                }
            }

            /// <summary>
            /// StepInputTo's snapping filter calls this so the cursor does not snap onto the
            /// objects that are themselves being dragged.
            /// </summary>
            public bool IsDraggingObject(uint serial)
            {
                if (_objectsToMove == null)
                {
                    return false;
                }

                return _objectsToMove.Contains(serial);
            }

            private void DoMoveObjectDrag(IViewSupportsCursor view, Point3D newCoordStart)
            {
                _toPoint = newCoordStart;

                ShowMove(view);
            }

            /// <summary>
            /// Builds the rotation preview: start and end are the same base point, elevation is 0
            /// and move3D is false, so the only motion is the rotation by _rotateAngle.
            /// </summary>
            private TransformData DoRotateObjectDrag()
            {
                return CreateTransformData(_fromPoint, _toPoint, _inputData.UCSMatrix, _rotateAngle, 0.0, false, false);
            }

            /// <summary>
            /// Mouse-move callback that StepInputTo registers. It records the layer, returns early
            /// when dragging is off or the pointer has not moved, converts the pixel position to
            /// project coordinates and passes it on as the preview target.
            /// </summary>
            public void MoveObjectDrag(IViewSupportsCursor viewSupportsCursor, IMouseEventArgsAdapter e, uint currentLayer)
            {
                _currentLayer = currentLayer;
                if (HasJob != true)
                {
                    return;
                }

                System.Drawing.Point tmpMousePosition = e.Location;
                // Skipping repeated events at the same pixel avoids rebuilding the preview when
                // nothing has changed.
                if (tmpMousePosition.X == _prevMousePosition.X && tmpMousePosition.Y == _prevMousePosition.Y)
                {
                    return;
                }

                _prevMousePosition = e.Location;
                // Only IViewBase views can convert page positions. Any other view yields
                // Undefined, and the event is ignored below.
                Point3D currentPointInMetres = (viewSupportsCursor is IViewBase viewBase) ?
                                            viewBase.ConvertPageToProject(new Point3D(_prevMousePosition.X, _prevMousePosition.Y)) :
                                            Point3D.Undefined;
                if (currentPointInMetres.IsUndefined == true)
                {
                    return;
                }

                DoMoveObjectDrag(viewSupportsCursor, currentPointInMetres);
            }

            /// <summary>
            /// Rotation counterpart of MoveObjectDrag, registered by StepInputAngle. The cursor
            /// direction from the base point sets the preview angle while the target point stays
            /// fixed.
            /// </summary>
            public void RotateObjectDrag(IViewSupportsCursor viewSupportsCursor, IMouseEventArgsAdapter e, uint currentLayer)
            {
                _currentLayer = currentLayer;
                if (HasJob != true)
                {
                    return;
                }

                System.Drawing.Point tmpMousePosition = e.Location;
                if (tmpMousePosition.X == _prevMousePosition.X && tmpMousePosition.Y == _prevMousePosition.Y)
                {
                    return;
                }

                // Setting the target to the base point keeps the rotation preview in place, with
                // no translation.
                _toPoint = _fromPoint;

                Point3D currentPointInMetres = (viewSupportsCursor is IViewBase viewBase) ?
                                            viewBase.ConvertPageToProject(new Point3D(tmpMousePosition.X, tmpMousePosition.Y)) :
                                            Point3D.Undefined;
                if (currentPointInMetres.IsUndefined == true)
                {
                    return;
                }

                // Unlike MoveObjectDrag, this records the position only after a successful
                // conversion, so a failed conversion is tried again on the next event at the same
                // pixel.
                _prevMousePosition = e.Location;
                // The vector from the base point to the cursor; only its direction matters for the
                // angle.
                var temp = currentPointInMetres - _fromPoint;
                if (_inputData.UCSMatrix != null && !_inputData.UCSMatrix.IsIdentity)
                {
                    // With a non-identity UCS, the angle is computed from UCS rows 1 and 2 rather
                    // than from the world XY plane, in line with StepInputAngle's zero direction
                    // of row 1.
                    _rotateAngle = Vector3D.ThreeDimensionsAngleBetween(_inputData.UCSMatrix.Row(1), temp, _inputData.UCSMatrix.Row(2));
                }
                else
                {
                    // Without a UCS, 90 is subtracted from the vector's angle. For example, a
                    // vector whose Angle is 135 gives a preview angle of 45.
                    _rotateAngle = temp.Angle - 90d;
                }

                ShowMove(viewSupportsCursor);
            }
        }

        /// <summary>
        /// Keyword identifiers. Create_OperationModeGroup picks its current keyword by these names,
        /// and the drag and move groups use them as fallbacks when no setting is stored.
        /// </summary>
        private const string Constant_NoDrag = "noDrag";
        private const string Constant_Drag = "drag";
        private const string Constant_WithDependent = "withDependents";
        private const string Constant_2D = "2D";
        private const string Constant_3D = "3D";
        private const string Constant_Move = "Move";
        private const string Constant_Copy = "Copy";
        /// <summary>
        /// Settings keys that Create_DragGroup and Create_MoveGroup read to restore the previous
        /// keyword choice.
        /// </summary>
        private const string str_MoveObjectHelper_Constant_Drag = "CommandLineMoveHelper_Constant_Drag";
        private const string str_MoveObjectHelper_Constant_Move = "CommandLineMoveHelper_Constant_Move";

        /// <summary>
        /// Runs the move or copy prompt sequence. It returns the same inputData, filled in, or null
        /// if the selection, base-point or target step is cancelled. A copy that already has
        /// objects skips selection, and one that already has a base point skips that prompt; the
        /// target prompt runs every time.
        /// </summary>
        public static async Task<MoveObjectsInputData> CreateMoveObjectsData(ICommandLineCommandPlatform platform, MoveObjectsInputData inputData)
        {
            string prompt = inputData.IsCopy ? StringTable.CommandLine_MoveObjectHelper_Prompt_SelectToCopy : StringTable.CommandLine_MoveObjectHelper_Prompt_SelectToMove;

            // step 1 - input pick (if not in copy)
            if ((inputData.IsCopy == false || inputData.ObjectsToMove.Any() != true) &&
                inputData.AddGraphicallyObjects(platform.ClientSupport.InputSettings.AssumedProject, platform.ClientSupport.GlobalSelection.SelectedMembers) != true)
            {
                // Reached when the current global selection holds no transformable entity. The
                // interactive selection applies the same filter plus an edit-lock check.
                if (await CreateSelection(prompt, platform, inputData) != true)
                {
                    return null;
                }
            }

            // Notification for deleted entities from model
            Action disposable = null;
            // The deletion subscription lives only for the point prompts. Its Dispose is collected
            // into an Action so that the finally block releases it on every exit, including the
            // early null returns.
            if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
            {
                disposable += platform.ClientSupport.ModelEvents.EntityDeletedObservable.Subscribe(a =>
                {
                    if (inputData.RemoveObject(a.EntitySerialNumber))
                    {
                        if (inputData.ObjectsToMove.Any() != true)
                        {
                            // When the last object is deleted, there is nothing left to move, so
                            // the pending prompt is cancelled.
                            platform.CancelCurrentInput();
                        }
                    }
                }).Dispose;
            }

            try
            {
                // step 2 - input from point
                if (inputData.IsCopy == false || inputData.CoordinateFrom.IsUndefined)
                {
                    if (await StepInputFrom(StringTable.CommandLine_MoveObjectHelper_Prompt_InputCoordinateFrom, platform, inputData) != true)
                    {
                        return null;
                    }
                }

                // Both groups are rebuilt on each call from the stored settings, so they open on
                // the previously saved choices.
                KeywordGroup dragGroup = MoveObjectsCommandHelper.Create_DragGroup(platform.ClientSupport.CommandSettings);
                KeywordGroup moveGroup = MoveObjectsCommandHelper.Create_MoveGroup(platform.ClientSupport.CommandSettings);
                if (await StepInputTo(platform, inputData, dragGroup, moveGroup) != true)
                {
                    return null;
                }

                // Mapped after StepInputTo so that keywords switched during the prompt are kept. A
                // missing current keyword maps to Drag and Move3D.
                inputData.DragMode = MoveObjectsCommandHelper.GetDragMode(dragGroup.CurrentKeyword?.Value);
                inputData.MoveMode = MoveObjectsCommandHelper.GetMoveMode(moveGroup.CurrentKeyword?.Value);
            }
            finally
            {
                disposable?.Invoke();
            }

            return inputData;
        }

        /// <summary>
        /// Same sequence as CreateMoveObjectsData, but it asks for a rotation origin and an angle.
        /// It returns null on cancellation and the filled inputData otherwise.
        /// </summary>
        public static async Task<MoveObjectsInputData> CreateRotateObjectsData(ICommandLineCommandPlatform platform, MoveObjectsInputData inputData)
        {
            string prompt = StringTable.CommandLine_MoveObjectHelper_Prompt_SelectToRotate;

            // step 1 - input pick (if not in copy)
            if ((inputData.IsCopy == false || inputData.ObjectsToMove.Any() != true) &&
                inputData.AddGraphicallyObjects(platform.ClientSupport.InputSettings.AssumedProject, platform.ClientSupport.GlobalSelection.SelectedMembers) != true)
            {
                if (await CreateSelection(prompt, platform, inputData) != true)
                {
                    return null;
                }
            }

            // Notification for deleted entities from model
            Action disposable = null;
            if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
            {
                disposable += platform.ClientSupport.ModelEvents.EntityDeletedObservable.Subscribe(a =>
                {
                    if (a is IRepresentGraphically)
                    {
                        if (inputData.RemoveObject(a.EntitySerialNumber))
                        {
                            if (inputData.ObjectsToMove.Any() != true)
                            {
                                platform.CancelCurrentInput();
                            }
                        }
                    }
                }).Dispose;
            }

            try
            {
                // step 2 - input from point
                if (inputData.IsCopy == false || inputData.CoordinateFrom.IsUndefined)
                {
                    if (await StepInputFrom(StringTable.CommandLine_MoveObjectHelper_Prompt_InputRotateOrigin, platform, inputData) != true)
                    {
                        return null;
                    }
                }

                // With CoordinateTo equal to the origin, the rotation transform pivots at that
                // point and adds no translation.
                inputData.CoordinateTo = inputData.CoordinateFrom;
                // The operation group opens on Copy or Move according to IsCopy. Choosing the
                // other keyword during the angle prompt updates IsCopy.
                KeywordGroup operationModeGroup = MoveObjectsCommandHelper.Create_OperationModeGroup(platform.ClientSupport.CommandSettings, inputData.IsCopy);
                KeywordGroup dragGroup = MoveObjectsCommandHelper.Create_DragGroup(platform.ClientSupport.CommandSettings);

                if (await StepInputAngle(platform, inputData, operationModeGroup, dragGroup) != true)
                {
                    return null;
                }

                inputData.DragMode = MoveObjectsCommandHelper.GetDragMode(dragGroup.CurrentKeyword?.Value);
                // The rotation prompt has no 2D/3D keyword, so the move mode comes from the
                // settings, with Move2D as the fallback.
                inputData.MoveMode = MoveObjectsCommandHelper.GetMoveMode(platform.ClientSupport.CommandSettings.GetString(StringTable.CommandLine_MoveObjectHelper_Setting_MoveMode, StringTable.CommandLine_MoveObjectHelper_KeywordValue_Move2D));

                operationModeGroup = null;
                dragGroup = null;
            }
            finally
            {
                disposable?.Invoke();
            }

            return inputData;
        }

        /// <summary>
        /// Prompts for entities while the command runs and returns on the first response. Ok loads
        /// the picks through AddGraphicallyObjects and returns true; Cancel returns false; any
        /// other status throws. The method returns false only if the command has already stopped.
        /// </summary>
        private static async Task<bool> CreateSelection(string prompt, ICommandLineCommandPlatform platform, MoveObjectsInputData inputData)
        {
            IProject project = platform.ClientSupport.InputSettings.AssumedProject;

            while (platform.CommandRunning)
            {
                IPlatformResponse<ICollectionOfEntities, IMemberSelectionControl> response = await platform.GetEntityCollection(prompt,
                       control =>
                       {
                           // Checked for each picked serial. Unknown serials and entities that are
                           // not graphical or not transformable are rejected; the rest are
                           // accepted only if they carry no edit lock.
                           control.IsEntityValidCallback = serial =>
                           {
                               if (((IProjectInternals)project).Concordance.Lookup(serial) is IRepresentGraphically graphicallyEntity && graphicallyEntity.CanTransform)
                               {
                                   return EditLockingManager.GetAllLocks(project, (ISnapIn)graphicallyEntity).IsEmpty;
                               }

                               return false;
                           };
                       },
                       control =>
                       {
                           // Accepts the selection if at least one member is graphical,
                           // transformable and unlocked. The members that fail these tests are
                           // dropped later by AddGraphicallyObjects.
                           foreach (ISnapIn member in (IEnumerable)control.SelectedMembers(project))
                           {
                               if (member is IRepresentGraphically a1 && a1.CanTransform && EditLockingManager.GetAllLocks(project, member).IsEmpty)
                               {
                                   return true;
                               }
                           }

                           return false;
                       }, null, true);

                switch (response.Status)
                {
                    case ResponseStatus.Cancel:
                        return false;
                    case ResponseStatus.Ok:
                        inputData.AddGraphicallyObjects(platform.ClientSupport.InputSettings.AssumedProject, response.Value);
                        return true;
                    default:
                        throw new Exception("Unhandled status");
                }
            }

            return false;
        }

        /// <summary>
        /// Duplicates every entity that passes IsCopyAllowed, renames the copied points, moves the
        /// copies onto targetLayer and returns them. Rejected entities are counted in numOfIgnored.
        /// The returned list keeps only copies that resolve to graphical entities, in the order of
        /// their originals.
        /// </summary>
        public static List<ISnapIn> CreateCopy(IProject project, List<ISnapIn> objectsToCopy, uint targetLayer, out int numOfIgnored)
        {
            numOfIgnored = 0;
            // i want to get the the members container
            WorldView domainRoot = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);

            // create the object that i need to hand off to the dispatcher
            IDuplicator duplicator = project.CreateDuplicator();

            List<uint> originalSerial = new List<uint>();

            #region Add to Duplicator

            // Duplications are only queued in this loop. The Execute call after it carries them
            // out.
            foreach (ISnapIn obj in objectsToCopy)
            {
                // The whole input list is passed as the selection, so a label is copied only when
                // the point, line or polygon it annotates is copied with it.
                if (IsCopyAllowed(project, objectsToCopy, obj) != true)
                {
                    numOfIgnored++;
                    continue;
                }

                // The target container is the world view by default. An entity that declares a
                // copy target container uses that; otherwise the entity's current site is used
                // when it is a container.
                IContainerInternals container = domainRoot;
                if (obj is IProjectEntity projectEntity)
                {
                    if (projectEntity is IDuplicatableTargetContainer duplicatableTargetContainerEntity)
                    {
                        container = duplicatableTargetContainerEntity.CopyTargetContainer;
                    }
                    else
                    {
                        IContainerInternals containerInternals = projectEntity.GetSite() as IContainerInternals;
                        if (containerInternals != null)
                        {
                            container = containerInternals;
                        }
                    }
                }

                // IsCopyAllowed has already required IDuplicatable, so this cast holds for every
                // entity that reaches it.
                duplicator.Duplicate(container, (IDuplicatable)obj);

                // Original serials are kept so that the duplicator indexer can resolve each
                // original to the serial of its copy after Execute.
                originalSerial.Add(obj.SerialNumber);
            }

            // Must run before the duplicator indexer is used below.
            duplicator.Execute();

            #endregion Add to Duplicator

            #region Fix Names

            List<ISnapIn> ret = new List<ISnapIn>();

            #region Rename Points

            // Copied points get their new IDs before the copies are collected and moved to the
            // target layer.
            Fix_Point_Text(duplicator, objectsToCopy.OfType<IDuplicatable>().ToList(), (Project)project);

            #endregion Rename Points

            // Originals whose mapped serial does not resolve to a graphical entity are left out of
            // the returned list.
            foreach (uint serial in originalSerial)
            {
                if (((IProjectInternals)project).Concordance.Lookup(duplicator[serial]) is IRepresentGraphically graphicallyEntity)
                {
                    CommandHelper.ChangeLayer(graphicallyEntity, targetLayer);
                    ret.Add(((IProjectInternals)project).Concordance.Lookup(duplicator[serial]));
                }
            }

            objectsToCopy = ret;

            #endregion Fix Serial Numbers
            return objectsToCopy;
        }

        /// <summary>
        /// Gives duplicated points new point IDs. The original points are sorted by name with an
        /// alphanumeric comparer; then each point ID is passed to the increment helper along with
        /// the project's point collection, and the result is written to the entity that the
        /// duplicator maps the point to.
        /// </summary>
        private static void Fix_Point_Text(IDuplicator duplicator, List<IDuplicatable> duplicatableItems, Project project)
        {
            Point[] originalPoints = duplicatableItems.OfType<Point>().ToArray();
            // With no points among the items, there is nothing to rename.
            if (originalPoints == null || originalPoints.Length < 1)
            {
                return;
            }

            Brimeto.Vce.Interfaces.Point.Helpers.StringComparer alphaNumericComparer = new Brimeto.Vce.Interfaces.Point.Helpers.StringComparer();

            // sort the ids
            Array.Sort(originalPoints, (a, b) =>
            {
                string as1 = a?.Name;
                string bs = b?.Name;
                // A null name on either side places that point after the other.
                if (bs == null)
                {
                    return -1;
                }
                if (as1 == null)
                {
                    return 1;
                }
                return alphaNumericComparer.Compare(as1, bs);
            });

            Point[] points = originalPoints;
            for (var i = 0; i < points.Length; i++)
            {
                Point pt = points[i];
                // A point without an ID is skipped, so its copy keeps whatever ID duplication gave
                // it.
                if (pt.PointID == null || pt.PointID.Length <= 0)
                {
                    continue;
                }

                // when names are invalid they always come back as null
                string incrementatedName = (pt?.PointID == null || pt?.PointID.Length <= 0)
                    ? Point.DefaultSuggestedPointId
                    : pt?.PointID;
                // Increment receives the project's point collection, so the new ID is derived from
                // the IDs already present there.
                string newPointName = Brimeto.Vce.Interfaces.Point.Helpers.Increment(incrementatedName,
                    PointCollection.ProvidePointCollection(project));

                // The duplicator maps the original point's serial to the serial that is looked up
                // and renamed here.
                uint originalSerialNumber = duplicator[pt.SerialNumber];
                Point duplicatedPoint = (Point)project.Concordance.Lookup(originalSerialNumber);
                duplicatedPoint.PointID = newPointName;
            }
        }

        /// <summary>
        /// Applies transformData to each object and returns the serials counted as moved. Objects
        /// with edit locks and failed transforms are counted in numOfIgnored. Only objects actually
        /// transformed are moved to targetLayer.
        /// </summary>
        public static uint[] MoveObject(IProject project, IEnumerable<ISnapIn> objectsToMove, TransformData transformData, uint targetLayer, out int numOfMoved, out int numOfIgnored)
        {
            numOfMoved = 0;
            numOfIgnored = 0;
            List<uint> ret = new List<uint>();

            // Serials of the whole input set, with null entries mapped to 0. NeedToTransform uses
            // them to see whether a label's annotated object is also in the set.
            uint[] cannotDuplicateObject = objectsToMove.Select(x => x == null ? 0u : x.SerialNumber).ToArray();

            foreach (ISnapIn objectToMove in objectsToMove)
            {
                // make sure the object has no locks set
                if (EditLockingManager.GetAllLocks(project, objectToMove).IsEmpty != true)
                {
                    numOfIgnored++;
                    continue;
                }

                // Example: a point label that is not independent of its point, with the point in
                // the same set, is not transformed itself but is still reported as moved and keeps
                // its layer.
                if (NeedToTransform(cannotDuplicateObject, objectToMove) != true)
                {
                    ret.Add(objectToMove.SerialNumber);
                    numOfMoved++;
                    continue;
                }

                // The cast expects every object to be graphical; the selection paths here only
                // admit IRepresentGraphically entities.
                if (((IRepresentGraphically)objectToMove).Transform(transformData) == TransformResult.Success)
                {
                    CommandHelper.ChangeLayer(objectToMove, targetLayer);

                    ret.Add(objectToMove.SerialNumber);
                    numOfMoved++;
                }
                else
                {
                    numOfIgnored++;
                }
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Collects transformable point, line and polygon labels that observe the targets, plus
        /// leaders that observe labels independent of their target. With more than 50 targets, a
        /// scan of the whole project runs first and returns an empty list if it finds no
        /// transformable label at all, which avoids an observer query per target.
        /// </summary>
        public static List<ISnapIn> GetDependentObjects(IProject project, IEnumerable<ISnapIn> targetObjects)
        {
            List<ISnapIn> dependentObjects = new List<ISnapIn>();
            MandatoryContainers[] targetFolders = { MandatoryContainers.WorldView, MandatoryContainers.BIM };

            // With 50 or fewer targets, the scan is skipped and the per-target search below runs
            // directly.
            if (targetObjects.Count() > 50)
            {
                #region Find Targeted Objects with Observers
                bool bHasBIMEntityObject = false;
                // First pass: looks inside the world view and BIM containers for any transformable
                // label. The inner break leaves the container and the outer break stops at the
                // first hit.
                foreach (var targetFolder in targetFolders)
                {
                    var container = project.GetMemberContainer(targetFolder) as ViewContainerBase;
                    if (container != null)
                    {
                        foreach (var obj in container)
                        {
                            if (obj is PointLabelEntity pointLabel)
                            {
                                if (pointLabel.CanTransform)
                                {
                                    bHasBIMEntityObject = true;
                                    break;
                                }
                            }
                            else if (obj is LineLabelEntity lineLabel)
                            {
                                if (lineLabel.CanTransform)
                                {
                                    bHasBIMEntityObject = true;
                                    break;
                                }
                            }
                            else if (obj is PolygonLabelEntity polygonLabel)
                            {
                                if (polygonLabel.CanTransform)
                                {
                                    bHasBIMEntityObject = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (bHasBIMEntityObject == true)
                    {
                        break;
                    }
                }

                // find leaders in VCE
                if (bHasBIMEntityObject == false)
                {
                    // Second pass, only when the first found nothing: checks the observers of each
                    // BIM element and skips the BIM container itself.
                    var container = project.GetMemberContainer(MandatoryContainers.BIM) as ViewContainerBase;
                    if (container != null)
                    {
                        foreach (var obj in container)
                        {
                            if (obj is ISnapIn element)
                            {
                                foreach (var observer in ((IProjectInternals)project).Concordance.GetObserversOf(element.SerialNumber))
                                {
                                    if (observer == container)
                                    {
                                        continue;
                                    }
                                    else if (observer is PointLabelEntity pointLabel)
                                    {
                                        if (pointLabel.CanTransform)
                                        {
                                            bHasBIMEntityObject = true;
                                            break;
                                        }
                                    }
                                    else if (observer is LineLabelEntity lineLabel)
                                    {
                                        if (lineLabel.CanTransform)
                                        {
                                            bHasBIMEntityObject = true;
                                            break;
                                        }
                                    }
                                    else if (observer is PolygonLabelEntity polygonLabel)
                                    {
                                        if (polygonLabel.CanTransform)
                                        {
                                            bHasBIMEntityObject = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion

                // If no transformable label exists anywhere, no target can have a dependent label,
                // so the list is returned empty.
                if (bHasBIMEntityObject == false)
                {
                    return dependentObjects;
                }
            }

            #region Serach VCE objects being moved
            // Main pass: for each non-null target, every observer that is a transformable label is
            // added to the result.
            foreach (var targetObject in targetObjects)
            {
                if (targetObject != null)
                {
                    foreach (ISnapIn observer in ((IProjectInternals)project).Concordance.GetObserversOf(targetObject.SerialNumber))
                    {
                        // Skips observers that are themselves targets or are already collected, so
                        // a label that observes several targets is added only once.
                        if (targetObjects.Any(t => t.SerialNumber == observer.SerialNumber || dependentObjects.Any(d => d.SerialNumber == observer.SerialNumber)))
                        {
                            continue;
                        }

                        ISnapIn labelWithLeaders = null;
                        switch (observer)
                        {
                            case PointLabelEntity pl1 when pl1.CanTransform == true:
                                {
                                    dependentObjects.Add(pl1);
                                    // Only labels independent of their target have their leaders
                                    // collected below.
                                    if (pl1.IndependentOfTargetObject() == true)
                                    {
                                        labelWithLeaders = pl1;
                                    }

                                    break;
                                }
                            case LineLabelEntity ll1 when ll1.CanTransform == true:
                                {
                                    dependentObjects.Add(ll1);
                                    if (ll1.IndependentOfTargetObject() == true)
                                    {
                                        labelWithLeaders = ll1;
                                    }

                                    break;
                                }
                            case PolygonLabelEntity pgl1 when pgl1.CanTransform == true:
                                {
                                    dependentObjects.Add(pgl1);
                                    if (pgl1.IndependentOfTargetObject() == true)
                                    {
                                        labelWithLeaders = pgl1;
                                    }

                                    break;
                                }
                        }

                        if (labelWithLeaders != null)
                        {
                            // A label's leaders are found among that label's own observers.
                            foreach (ISnapIn other in ((IProjectInternals)project).Concordance.GetObserversOf(labelWithLeaders.SerialNumber))
                            {
                                if (other is Leader ldr)
                                {
                                    if (targetObjects.Any(t => t.SerialNumber == observer.SerialNumber && dependentObjects.Any(d => d.SerialNumber == observer.SerialNumber) == false) != true)
                                    {
                                        dependentObjects.Add(ldr);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            return dependentObjects;
        }

        /// <summary>
        /// Decides whether one entity may be duplicated as part of a selection. It rejects null,
        /// non-copyable, non-transformable, locked, non-duplicatable, reference-file and
        /// group-owned entities. An entity that is not a project entity is allowed once these
        /// checks pass.
        /// </summary>
        public static bool IsCopyAllowed(IProject project, IEnumerable<ISnapIn> selectedEntities, ISnapIn targetEntity)
        {
            if (targetEntity == null)
            {
                return false;
            }

            if (targetEntity is ICopy copyableEntity)
            {
                if (copyableEntity.CanCopy == false)
                {
                    return false;
                }
            }

            if (!(targetEntity is IRepresentGraphically graphicallyEntity) || graphicallyEntity.CanTransform == false)
            {
                return false;
            }

            // Deny if locked or ...
            if (EditLockingManager.GetAllLocks(project, targetEntity).IsEmpty == false)
            {
                return false;
            }

            // Deny if its not Duplicatable
            if (targetEntity is IDuplicatable == false)
            {
                return false;
            }

            // Deny if its a reference file
            if (targetEntity is ReferenceFile == true)
            {
                return false;
            }

            // Group ownership and label rules need a project entity, so any other entity that got
            // this far is allowed.
            if (!(targetEntity is IProjectEntity projectEntityTarget))
            {
                return true;
            }

            // Deny if it belongs to a collection owned by a group.
            if (projectEntityTarget.GetSite() is IBIMEntity)
            {
                return false;
            }

            // A label is allowed only when its annotated object is in the same selection. Example:
            // copying a point label without its point returns false, and CreateCopy counts it as
            // ignored.
            if (targetEntity is PointLabelEntity pl)
            {
                return selectedEntities.Any(a => a.SerialNumber == pl.PointSerial);
            }
            else if (targetEntity is LineLabelEntity ll)
            {
                return selectedEntities.Any(a => a.SerialNumber == ll.LineSerial);
            }
            else if (targetEntity is PolygonLabelEntity pgl)
            {
                return selectedEntities.Any(a => a.SerialNumber == pgl.PolygonSerial);
            }

            return true;
        }

        /// <summary>
        /// Returns false only for a point or polygon label whose annotated object's serial is in
        /// the set and that is not independent of that object. Every other entity, including line
        /// labels and null, returns true.
        /// </summary>
        public static bool NeedToTransform(IEnumerable<uint> selectedEntities, ISnapIn targetEntity)
        {
            if (targetEntity == null)
            {
                return true;
            }

            // Deny if annotation is directly assigned
            if (targetEntity is PointLabelEntity pl)
            {
                if (selectedEntities.Contains(pl.PointSerial) == true && pl.IndependentOfTargetObject() != true)
                {
                    return false;
                }
            }
            else if (targetEntity is PolygonLabelEntity pgl)
            {
                if (selectedEntities.Contains(pgl.PolygonSerial) == true && pgl.IndependentOfTargetObject() != true)
                {
                    return false;
                }
            }

            return true;
        }
        #region Settings
        /// <summary>
        /// Writes the current drag and move modes to the command settings as their string forms,
        /// under the DragMode and MoveMode keys.
        /// </summary>
        internal static void SaveDefaultSettings(ICommandSettings settings, MoveObjectsInputData inputData)
        {
            switch (inputData.DragMode)
            {
                case DragMode.NoDrag: settings.SetString("DragMode", "noDrag"); break;
                case DragMode.Drag: settings.SetString("DragMode", "drag"); break;
                case DragMode.WithDependent: settings.SetString("DragMode", "withDependents"); break;
            }
            switch (inputData.MoveMode)
            {
                case MoveMode.Move2D:
                    settings.SetString("MoveMode", "2D"); break;
                case MoveMode.Move3D:
                    settings.SetString("MoveMode", "3D"); break;
            }
        }

        /// <summary>
        /// Builds the three drag-mode keywords and selects the one that Get returns for the stored
        /// setting, using the drag identifier when nothing is stored.
        /// </summary>
        private static KeywordGroup Create_DragGroup(ICommandSettings settings)
        {
            IKeyword[] keywords = new Keyword[3];
            keywords[0] = new Keyword(Constant_NoDrag, StringTable.CommandLine_MoveObjectHelper_KeywordValue_NoDrag, StringTable.CommandLine_MoveObjectHelper_KeywordCaption_NoDrag);
            keywords[1] = new Keyword(Constant_Drag, StringTable.CommandLine_MoveObjectHelper_KeywordValue_Drag, StringTable.CommandLine_MoveObjectHelper_KeywordCaption_Drag);
            keywords[2] = new Keyword(Constant_WithDependent, StringTable.CommandLine_MoveObjectHelper_KeywordValue_WithDependent, StringTable.CommandLine_MoveObjectHelper_KeywordCaption_DragWith);

            var newKeywordGroup = new KeywordGroup(keywords, StringTable.CommandLine_MoveObjectHelper_KeywordGroupName_DragMode, true);
            string currentValue = settings.GetString(str_MoveObjectHelper_Constant_Drag, Constant_Drag);
            newKeywordGroup.CurrentKeyword = newKeywordGroup.Get(currentValue);
            return newKeywordGroup;
        }

        /// <summary>
        /// Same pattern for the 2D and 3D keywords, defaulting to the 3D identifier.
        /// </summary>
        private static KeywordGroup Create_MoveGroup(ICommandSettings settings)
        {
            IKeyword[] keywords = new Keyword[2];
            keywords[0] = new Keyword(Constant_2D, StringTable.CommandLine_MoveObjectHelper_KeywordValue_Move2D, StringTable.CommandLine_MoveObjectHelper_KeywordCaption_2D);
            keywords[1] = new Keyword(Constant_3D, StringTable.CommandLine_MoveObjectHelper_KeywordValue_Move3D, StringTable.CommandLine_MoveObjectHelper_KeywordCaption_3D);

            var newKeywordGroup = new KeywordGroup(keywords, StringTable.CommandLine_MoveObjectHelper_KeywordGroupName_MoveMode, true);
            string currentValue = settings.GetString(str_MoveObjectHelper_Constant_Move, Constant_3D);
            newKeywordGroup.CurrentKeyword = newKeywordGroup.Get(currentValue);
            return newKeywordGroup;
        }

        /// <summary>
        /// The initial keyword comes from isCopy rather than from settings, so the angle prompt
        /// opens in the mode the caller asked for.
        /// </summary>
        private static KeywordGroup Create_OperationModeGroup(ICommandSettings settings, bool isCopy)
        {
            IKeyword[] keywords = new Keyword[2];
            keywords[0] = new Keyword(Constant_Move, StringTable.CommandLine_MoveObjectHelper_KeywordValue_Move, StringTable.CommandLine_MoveObjectHelper_KeywordCaption_Move);
            keywords[1] = new Keyword(Constant_Copy, StringTable.CommandLine_MoveObjectHelper_KeywordValue_Copy, StringTable.CommandLine_MoveObjectHelper_KeywordCaption_Copy);

            var newKeywordGroup = new KeywordGroup(keywords, StringTable.CommandLine_MoveObjectHelper_KeywordGroupName_OperationMode, true);
            newKeywordGroup.CurrentKeyword = newKeywordGroup.Get(isCopy ? Constant_Copy : Constant_Move);
            return newKeywordGroup;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Prompts for the base point with the target coordinate system locked. Returns true only
        /// for an Ok response with a 2D or 3D point; Cancel and unusable points return false.
        /// </summary>
        private static async Task<bool> StepInputFrom(string prompt, ICommandLineCommandPlatform platform, MoveObjectsInputData inputData)
        {
            IPlatformResponse<Point3D, ICoordinateEditControl> response = await platform.GetCoordinate(prompt,
                control =>
                {
                    ((IMouseInputProperties)control).LockedCoordinateSystem = inputData.TargetCoordinateSystem;
                    ((IAllowCoordinateMouseInput)control).ProjectionPlaneTransform_Input = true;
                    ((IAllowCoordinateMouseInput)control).ProjectionPlaneTransform_Output = true;
                },
                control =>
                {
                    // Rejecting a point that is neither 2D nor 3D keeps the prompt open instead of
                    // accepting an unusable base point.
                    if (control.Coordinate.Is2D == false && control.Coordinate.Is3D == false)
                    {
                        return false;
                    }

                    // The UCS, coordinate system and clicked view are captured here because
                    // CreateTransformData, StepInputTo and StepInputAngle all depend on them for
                    // locks, anchor points and matrices.
                    inputData.UCSMatrix = control.ResultUCS;
                    inputData.TargetCoordinateSystem = control.ResultCoordinateSystem;
                    inputData.TargetView = ((IAllowCoordinateMouseInput)control).ClickWindow;
                    return true;
                }, null);

            switch (response.Status)
            {
                case ResponseStatus.Cancel:
                    return false;
                case ResponseStatus.Ok:
                    {
                        Point3D coordinateFrom = response.Value;
                        // The returned value is checked again as well as in the accept callback.
                        if (coordinateFrom.Is2D == false && coordinateFrom.Is3D == false)
                        {
                            return false;
                        }

                        inputData.CoordinateFrom = coordinateFrom;
                        return true;
                    }
                default:
                    // Any status other than Ok or Cancel throws.
                    throw new Exception("Unhandled status");
            }
        }

        /// <summary>
        /// Prompts for the target point in a loop and previews the move through a ShowDragHandler.
        /// A keyword response switches the drag or move mode and prompts again. Ok stores
        /// CoordinateTo, plus DeltaElevation in 3D mode without a UCS, and returns true; Cancel
        /// returns false.
        /// </summary>
        private static async Task<bool> StepInputTo(ICommandLineCommandPlatform platform, MoveObjectsInputData inputData, KeywordGroup dragModeGroup, KeywordGroup moveModeGroup)
        {
            IProject project = platform.ClientSupport.InputSettings.AssumedProject;
            IViewSupportsCursor view = platform.ClientSupport.InputSettings.AssumedCursorSupportingView;
            ViewContainerBase viewContainer = view?.ViewContainer as ViewContainerBase;

            // create a drag handler and register it with the drag service.
            ShowDragHandler showDragHandler = new ShowDragHandler(project, viewContainer, inputData, dragModeGroup);

            // The 2D/3D keywords appear only when no UCS is locked and no sheet-view entity is
            // selected; otherwise only the drag keywords are offered.
            IKeywordGroup[] keywordGroups;
            if (inputData.UCSMatrix == null && (inputData.ObjectsToMove.Any(x => CommandHelper.IsSheetViewEntity(x.Object)) == false))
            {
                keywordGroups = new KeywordGroup[] { moveModeGroup, dragModeGroup };
            }
            else
            {
                keywordGroups = new KeywordGroup[] { dragModeGroup };
            }

            while (platform.CommandRunning)
            {
                // register the drag service with the current view.
                platform.DraggingService.SetDraggingAction((viewSupportsCursor, e) => showDragHandler.MoveObjectDrag(viewSupportsCursor, e, platform.SelectedLayerSerialNumber));

                // The dragging action is registered again on every pass because it is cleared
                // after each response, including keyword responses that loop back here.
                IPlatformResponse<Point3D, ICoordinateEditControl> response = await platform.GetCoordinateOrKeyword(StringTable.CommandLine_MoveObjectHelper_Prompt_InputCoordinateTo,
                    keywordGroups,
                    null,
                    control =>
                    {
                        ((IAllowCoordinateMouseInput)control).LockedUCS = inputData.UCSMatrix;
                        ((IAllowCoordinateMouseInput)control).ProjectionPlaneTransform_Input = true;
                        ((IMouseInputProperties)control).LockedCoordinateSystem = inputData.TargetCoordinateSystem;
                        ((IAllowAnchorPointInput)control).AnchorPoint = new MousePosition(inputData.TargetView, inputData.CoordinateFrom, inputData.TargetCoordinateSystem);
                        ((IAllowCoordinateMouseInput)control).ProjectionPlaneTransform_Output = true;

                        ((IAllowCoordinateMouseInput)control).SnappingFilterFunc += collectionOfDraggedObjects =>
                        {
                            // Snapping filter: removes the dragged serials from the snap
                            // candidates so that the cursor cannot snap onto the objects it is
                            // moving.
                            List<uint> snappingFilter = new List<uint>();
                            foreach (uint obj in collectionOfDraggedObjects)
                            {
                                if (showDragHandler.IsDraggingObject(obj) != true)
                                {
                                    snappingFilter.Add(obj);
                                }
                            }

                            return snappingFilter.ToArray();
                        };

                        ((IMouseInputProperties)control).ValidateMouseInputFunc += window =>
                        {
                            // Mouse input is valid only when the window's UCS equals the locked
                            // one or both are null. A window with a different UCS, or one UCS
                            // missing while the other is set, is rejected.
                            Matrix4D locked = inputData.UCSMatrix;
                            Matrix4D viewMatrix = window.UCSToWorld;

                            if (locked == null && viewMatrix == null)
                            {
                                return true;
                            }

                            if (locked != null && viewMatrix != null)
                            {
                                return locked.Equals(viewMatrix);
                            }

                            return false;
                        };
                    },
                    control => control.Coordinate.Is2D || control.Coordinate.Is3D, null);

                // Cleared before the response is handled, so no preview callback runs while the
                // result is processed.
                platform.DraggingService.ClearDraggingAction();

                switch (response.Status)
                {
                    case ResponseStatus.Cancel:
                        // On cancel, the project is recalculated when the current drag keyword is
                        // not the plain Drag value.
                        if (dragModeGroup.CurrentKeyword.Equals(StringTable.CommandLine_MoveObjectHelper_KeywordValue_Drag) != true)
                        {
                            platform.ClientSupport.InputSettings.AssumedProject.Calculate(false);
                        }

                        return false;
                    case ResponseStatus.Ok:
                        {
                            Point3D coordinateTo = response.Value;
                            if (coordinateTo.Is2D == false && coordinateTo.Is3D == false)
                            {
                                // An unusable point leaves the switch and the loop prompts again
                                // instead of failing.
                                break;
                            }

                            inputData.CoordinateTo = coordinateTo;
                            // The elevation delta is computed only with no locked UCS and the 3D
                            // keyword current, and a missing Z counts as 0. Example: from Z=NaN to
                            // Z=5.5 gives DeltaElevation 5.5.
                            if (inputData.UCSMatrix == null && moveModeGroup.CurrentKeyword.Equals(StringTable.CommandLine_MoveObjectHelper_KeywordValue_Move3D))
                            {
                                double elevationFrom = !Double.IsNaN(inputData.CoordinateFrom.Z) ? inputData.CoordinateFrom.Z : 0.0;
                                double elevationTo = !Double.IsNaN(inputData.CoordinateTo.Z) ? inputData.CoordinateTo.Z : 0.0;
                                inputData.DeltaElevation = elevationTo - elevationFrom;
                            }

                            return true;
                        }
                    case ResponseStatus.Keyword:
                        {
                            // The keyword is tried on the drag group first, then on the move
                            // group. A keyword that matches neither prints an error, and the loop
                            // prompts again.
                            if (dragModeGroup.SetCurrentKeyword(response.Keyword.Value) != true &&
                                moveModeGroup.SetCurrentKeyword(response.Keyword.Value) != true)
                            {
                                platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                            }

                            break;
                        }
                    default:
                        throw new Exception("Unhandled status");
                }
            }

            return false;
        }

        /// <summary>
        /// Angle counterpart of StepInputTo, previewing through RotateObjectDrag. A keyword
        /// response switches the operation or drag mode and prompts again; Ok with a defined angle
        /// stores the rotation and returns true; Cancel returns false.
        /// </summary>
        private static async Task<bool> StepInputAngle(ICommandLineCommandPlatform platform, MoveObjectsInputData inputData, KeywordGroup operationModeGroup, KeywordGroup dragModeGroup)
        {
            IProject project = platform.ClientSupport.InputSettings.AssumedProject;
            IViewSupportsCursor view = platform.ClientSupport.InputSettings.AssumedCursorSupportingView;
            WorldView worldView = (WorldView)platform.ClientSupport.InputSettings.AssumedProject.GetMemberContainer(MandatoryContainers.WorldView);
            ViewContainerBase viewContainer = view?.ViewContainer as ViewContainerBase;

            // create a drag handler and register it with the drag service.
            ShowDragHandler showDragHandler = new ShowDragHandler(project, viewContainer, inputData, dragModeGroup);

            while (platform.CommandRunning)
            {
                // register the drag service with the current view.
                platform.DraggingService.SetDraggingAction((viewSupportsCursor, e) => showDragHandler.RotateObjectDrag(viewSupportsCursor, e, platform.SelectedLayerSerialNumber));

                IPlatformResponse<double, IAngularEditControl> response = await platform.GetAngleOrKeyword(StringTable.CommandLine_MoveObjectHelper_Prompt_InputRotateAngle,
                    new IKeywordGroup[] { operationModeGroup, dragModeGroup },
                    null,
                    control =>
                    {
                        // Zero direction is UCS row 1 when a UCS is set and (0,1) otherwise;
                        // RotateObjectDrag also measures from row 1 when a non-identity UCS is
                        // present.
                        control.ZeroDirection = inputData.UCSMatrix != null ? inputData.UCSMatrix.Row(1) : new Vector3D(0, 1);
                        ((IAllowCoordinateMouseInput)control).LockedUCS = inputData.UCSMatrix;
                        ((IMouseInputProperties)control).LockedCoordinateSystem = inputData.TargetCoordinateSystem;
                        ((IAllowAnchorPointInput)control).AnchorPoint = new MousePosition(inputData.TargetView, inputData.CoordinateFrom, inputData.TargetCoordinateSystem);
                    },
                    control => !Double.IsNaN(control.Angle), null);

                switch (response.Status)
                {
                    case ResponseStatus.Cancel:
                        platform.DraggingService.ClearDraggingAction();
                        if (dragModeGroup.CurrentKeyword.Equals(StringTable.CommandLine_MoveObjectHelper_KeywordValue_Drag) != true)
                        {
                            // commit the changes Nicely so that there is no waring about Uncommitted Modifications
                            platform.ClientSupport.InputSettings.AssumedProject.Calculate(false);
                        }

                        return false;
                    case ResponseStatus.Ok:
                        {
                            if (Double.IsNaN(response.Value) == false)
                            {
                                // The prompt's angle is negated before it is stored, and
                                // CreateTransformData receives the negated value. Example: an
                                // entered 30 is stored as -30.
                                inputData.Rotation = -response.Value;
                                return true;
                            }

                            // A NaN angle breaks out of the switch and the prompt repeats.
                            break;
                        }
                    case ResponseStatus.Keyword:
                        {
                            // The operation group is tried first. A match sets IsCopy to whether
                            // Copy is now the current keyword; otherwise the drag group is tried.
                            if (operationModeGroup.SetCurrentKeyword(response.Keyword.Value) == true)
                            {
                                inputData.IsCopy = operationModeGroup.CurrentKeyword.Equals(StringTable.CommandLine_MoveObjectHelper_KeywordValue_Copy);
                            }
                            else if (dragModeGroup.SetCurrentKeyword(response.Keyword.Value) != true)
                            {
                                platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                            }

                            break;
                        }
                    default:
                        throw new Exception("Unhandled status");
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Builds the transform for a move or a rotation, or returns null when either point is
        /// undefined. Without a UCS (null or identity), it maps ptFrom to ptTo in world axes and
        /// handles Z through scaleZ and the target Z. With a UCS and no rotation, it maps ptFrom to
        /// ptTo and attaches the UCS matrix. With a UCS and a rotation, it conjugates a rotation by
        /// a frame built from the UCS axes and ptFrom.
        /// </summary>
        public static TransformData CreateTransformData(Point3D ptFrom, Point3D ptTo, Matrix4D ucs, double rotation, double elevation, bool move3D, bool isDeltaElevation = false)
        {
            if (ptFrom.IsUndefined == true || ptTo.IsUndefined == true)
            {
                return null;
            }

            // A NaN rotation means none; it becomes 0 for the matrix builders.
            double rotationAngle = Double.IsNaN(rotation) ? 0d : rotation;
            if (ucs == null || ucs.IsIdentity)
            {
                // Trace for a 2D call (move3D false): ptFrom.Z is zeroed, ptTo keeps its Z and
                // scaleZ stays 0.
                double scaleZ = 0.0;
                ptFrom.Z = 0.0;    // UCS origin is only applted in ucs transformation for now
                // 3D trace: scaleZ is 1 and both Z values are 0. With an absolute elevation
                // (isDeltaElevation false), scaleZ drops to 0 and ptTo.Z takes the elevation; for
                // example, elevation 100 gives ptTo.Z 100 with scaleZ 0.
                if (move3D == true)
                {
                    scaleZ = 1.0;
                    ptTo.Z = 0.0;
                    if (Double.IsNaN(elevation) == false)
                    {
                        if (isDeltaElevation != true)
                        {
                            scaleZ = 0.0;
                        }

                        ptTo.Z = elevation;
                    }
                }

                return new TransformData(Matrix4D.BuildTransformMatrix(ptFrom, ptTo, rotationAngle, 1.0, 1.0, scaleZ), null);
            }

            // UCS present and no rotation: a plain from-to mapping with zero rotation, and the
            // UCS's normal-colinear matrix passed alongside.
            if (Double.IsNaN(rotation) == true)
            {
                return new TransformData(Matrix4D.BuildTransformMatrix(ptFrom, ptTo, rotationAngle, 1.0, 1.0, 1.0), UCSHelper.MakeNormalColinearMatrix(ucs));
            }

            // UCS present with a rotation: a rotation-only matrix built at the origin is wrapped
            // between the inverse of a UCS-aligned frame and the frame itself, whose translation
            // is ptFrom. ptTo is not used on this path.
            Matrix4D matrix = Matrix4D.BuildTransformMatrix(Point3D.Zero, Point3D.Zero, rotation, 1.0, 1.0, 1.0);
            Matrix4D ucs1 = UCSHelper.MakeNormalColinearMatrix(ucs);
            Matrix4D translation = ucs1;
            translation.TranslateX = ptFrom.X;
            translation.TranslateY = ptFrom.Y;
            translation.TranslateZ = ptFrom.Z;
            // The ucs argument itself, not ucs1, is passed with the resulting matrix.
            return new TransformData(Matrix4D.Inverse_Full(translation) * matrix * translation, ucs);
        }
        #region Utility

        /// <summary>
        /// Maps a keyword value back to DragMode; null or unrecognised values fall back to Drag.
        /// </summary>
        private static DragMode GetDragMode(string keyword)
        {
            if (keyword == StringTable.CommandLine_MoveObjectHelper_KeywordValue_NoDrag)
            {
                return DragMode.NoDrag;
            }

            if (keyword == StringTable.CommandLine_MoveObjectHelper_KeywordValue_WithDependent)
            {
                return DragMode.WithDependent;
            }

            return DragMode.Drag;
        }

        /// <summary>
        /// Only the exact Move2D value selects Move2D; anything else, including null, gives Move3D.
        /// </summary>
        private static MoveMode GetMoveMode(string keyword)
        {
            if (keyword == StringTable.CommandLine_MoveObjectHelper_KeywordValue_Move2D)
            {
                return MoveMode.Move2D;
            }

            return MoveMode.Move3D;
        }
        #endregion
    }
}
