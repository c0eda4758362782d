/*
 * Implements a command-line scale command. Execute gathers graphical, transformable, unlocked
 * entities that share one coordinate system container, taking them from the current selection or
 * from a prompt. It then prompts in turn for a base point, X and Y scales, an optional vertical
 * scale and an optional base elevation. Each prompt helper turns a cancelled response into a
 * sentinel (null, Point3D.Undefined or NaN) that makes Execute return early, and throws on any
 * other non-success status. The scaling is handed to the observer as a delegate that calls
 * ChangeObjectsScale, which builds one scale matrix, optionally wrapped in the picked UCS, and
 * applies it to the eligible entities, while a deletion subscription lives until Execute's finally
 * block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Reactive.Disposables;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Utils;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.License;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Also exposes licence features: LicenseCodes reports the two features set in the static
    /// constructor, while IsLicenseValid itself always returns true.
    /// </summary>
    public class ScaleObjects : ICommandLineCommand, ILicense
    {
        /// <summary>
        /// Neutral scale factor; used as the vertical scale when the vertical prompt is skipped for
        /// sheet view entities, and as the fallback for a NaN vertical scale in ChangeObjectsScale.
        /// </summary>
        const double defaultScale = 1.0;
        const string csScaleGroup = "CommandScaleObjects_Constant_Scale";

        public string ImageName => b.k("", 63694);

        public string Key => b.k("", 60941);

        public string CommandName => StringTable.CommandLine_ScaleObjects_CommandName;

        /// <summary>
        /// Returns null when there is no assumed project, the still-empty serial list on an early
        /// exit or cancellation, and otherwise an array copy of serials. Any exception thrown by
        /// the prompts or the subscription is caught and ignored, so an error in a helper ends the
        /// command with whatever serials had been collected.
        /// </summary>
        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            // Collects cleanup delegates; the only one combined into it is the disposer of the
            // deletion subscription, and the finally block invokes it.
            Action action = null;
            if (platform.ClientSupport.InputSettings.AssumedProject == null)
            {
                platform.WriteToConsole(StringTable.ScaleObjects_Execute_Project_required_to_scale_objects);
                return null;
            }
            IProject assumedProject = platform.ClientSupport.InputSettings.AssumedProject;
            List<uint> serials = new List<uint>();
            try
            {
                List<ISnapIn> entitiesToScale = new List<ISnapIn>();
                ICoordinateSystemDefinition targetCoordinateSystem = null;
                // Local function handed to the prompt helpers so they can write an interactively
                // picked coordinate system back into this method's variable.
                void setCoordinateSystem(ICoordinateSystemDefinition a) => targetCoordinateSystem = a;

                // Pre-selected entities are used only when they are graphical, transformable,
                // carry no edit locks and have a coordinate system definition; the first
                // qualifying item fixes targetCoordinateSystem and later items are kept only if
                // their ContainerSerial matches it, so items in containers A, B, A keep the first
                // and third.
                if (!platform.ClientSupport.GlobalSelection.SelectedMembers.Empty)
                {
                    foreach (ISnapIn item in platform.ClientSupport.GlobalSelection.SelectedMembers)
                    {
                        IRepresentGraphically graphicEntity = item as IRepresentGraphically;
                        if (graphicEntity != null && graphicEntity.CanTransform && EditLockingManager.GetAllLocks(assumedProject, item).IsEmpty)
                        {
                            ICoordinateSystemDefinition coordinateSystemDefinition = item.GetCoordinateSystemDefinition();
                            if (coordinateSystemDefinition != null)
                            {
                                if (targetCoordinateSystem == null)
                                {
                                    targetCoordinateSystem = coordinateSystemDefinition;
                                }
                                if (coordinateSystemDefinition.ContainerSerial == targetCoordinateSystem.ContainerSerial)
                                {
                                    entitiesToScale.Add(item);
                                }
                            }
                        }
                    }
                }
                // When nothing in the global selection qualified, the user is prompted, and that
                // prompt may also set targetCoordinateSystem through setCoordinateSystem.
                if (!entitiesToScale.Any())
                {
                    entitiesToScale = await ScaleObjects.SelectObjectsToScale(platform, setCoordinateSystem);
                }
                if (entitiesToScale == null || !entitiesToScale.Any())
                {
                    return serials;
                }
                // While the remaining prompts run, a deleted entity is dropped from the list, and
                // once the list is empty the current input is cancelled so the pending prompt
                // returns Cancelled and the method exits.
                if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
                {
                    action = (Action)Delegate.Combine(action, new Action(platform.ClientSupport.ModelEvents.EntityDeletedObservable.Subscribe(delegate (EntityEventArgs a)
                    {
                        ISnapIn n = entitiesToScale.FirstOrDefault((ISnapIn m) => m.SerialNumber == a.EntitySerialNumber);
                        if (n != null)
                        {
                            entitiesToScale.EnsureRemoved(n);
                        }
                        if (!entitiesToScale.Any())
                        {
                            platform.CancelCurrentInput();
                        }
                    }).Dispose));
                }
                Matrix4D resultUcs = null;
                void setUcs(Matrix4D a) => resultUcs = a;
                // The point pick may also set targetCoordinateSystem, but only while it is still
                // null, and resultUcs whenever the control supplies a UCS.
                Point3D coordinateFrom = await ScaleObjects.GetCoordinateFrom(platform, targetCoordinateSystem, setCoordinateSystem, setUcs);
                if (coordinateFrom.IsUndefined)
                {
                    return serials;
                }
                // NaN as the fallback means no stored value exists, which makes GetScale prompt
                // without offering a default.
                double defaultHorizontalScale = platform.ClientSupport.CommandSettings.GetDouble(b.k("", 61940), double.NaN);
                double horizontalXScale = await ScaleObjects.GetScale(platform, StringTable.CommandLine_ScaleObjects_Prompt_InputScaleX, defaultHorizontalScale);
                if (double.IsNaN(horizontalXScale))
                {
                    return serials;
                }
                // The X scale just entered becomes the Y default, so accepting the default gives
                // uniform horizontal scaling.
                double horizontalYScale = await ScaleObjects.GetScale(platform, StringTable.CommandLine_ScaleObjects_Prompt_InputScaleY, horizontalXScale);
                if (double.IsNaN(horizontalYScale))
                {
                    return serials;
                }
                double verticalScale = defaultScale;
                // Sheet view entities skip the vertical prompt and keep the neutral scale of 1.
                if (!entitiesToScale.Any((ISnapIn x) => CommandHelper.IsSheetViewEntity(x)))
                {
                    verticalScale = await ScaleObjects.GetScale(platform, StringTable.CommandLine_ScaleObjects_Prompt_InputVerticalScale, defaultScale);
                    if (double.IsNaN(verticalScale))
                    {
                        return serials;
                    }
                }
                double baseElevation = 0.0;
                // A base elevation is only asked for when the vertical scale differs from 1 by
                // more than 0.001; for example 1.0005 keeps elevation 0 while 1.5 prompts.
                if (Math.Abs(verticalScale - 1.0) > 0.001)
                {
                    baseElevation = await ScaleObjects.GetBaseElevation(platform, resultUcs);
                    if (double.IsNaN(baseElevation))
                    {
                        return serials;
                    }
                }
                // The scaling runs as a delegate passed to the observer; serials only holds the
                // scaled numbers once that delegate has run, and the delegate also stores the X
                // scale for the next invocation's default.
                observer.OnNext(delegate
                {
                    uint[] scaledSerials = ScaleObjects.ChangeObjectsScale(entitiesToScale, targetCoordinateSystem, resultUcs, coordinateFrom, horizontalXScale, horizontalYScale, baseElevation, verticalScale, (string str) => platform.WriteToConsole(str));
                    foreach (uint serial in scaledSerials)
                    {
                        serials.EnsureAdded(serial);
                    }
                    platform.ClientSupport.CommandSettings.SetDouble(b.k("", 63054), horizontalXScale);
                });
            }
            catch (Exception)
            {
            }
            finally
            {
                // Disposes the deletion subscription whether the method returned early, finished
                // or threw.
                if (action != null)
                {
                    action();
                }
            }
            return serials.ToArray();
        }

        /// <summary>
        /// Returns null when the command is no longer running or the user cancels, throws on any
        /// other non-success status, and otherwise returns the picked entities that are graphical
        /// and transformable; edit locks are checked by the pick callbacks rather than in the final
        /// loop.
        /// </summary>
        private static async Task<List<ISnapIn>> SelectObjectsToScale(ICommandLineCommandPlatform platform, Action<ICoordinateSystemDefinition> setCoordinateSystem)
        {
            IProject project = platform.ClientSupport.InputSettings.AssumedProject;
            if (!platform.CommandRunning)
            {
                return null;
            }
            IPlatformResponse<ICollectionOfEntities, IMemberSelectionControl> platformResponse = await platform.GetEntityCollection(StringTable.CommandLine_ScaleObjects_Prompt_SelectObjectsToScale, delegate (IMemberSelectionControl a)
            {
                // Per-entity filter for picking: the serial must resolve through the project's
                // concordance to a transformable graphical entity with no edit locks.
                a.IsEntityValidCallback = (uint serial) => !(((project as IProjectInternals).Concordance.Lookup(serial) as IRepresentGraphically) == null) && ((project as IProjectInternals).Concordance.Lookup(serial) as IRepresentGraphically).CanTransform && EditLockingManager.GetAllLocks(project, (project as IProjectInternals).Concordance.Lookup(serial) as ISnapIn).IsEmpty;
            }, delegate (IMemberSelectionControl a)
            {
                // Accepts the selection as soon as one member is graphical, transformable and
                // unlocked, and at that point records the last picked coordinate system, if there
                // is one, through setCoordinateSystem.
                IEnumerator enumerator = a.SelectedMembers(project).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        IRepresentGraphically graphicEntity = enumerator.Current as IRepresentGraphically;
                        if (graphicEntity != null)
                        {
                            bool canTransform = graphicEntity.CanTransform;
                            if (canTransform)
                            {
                                if (EditLockingManager.GetAllLocks(project, (ISnapIn)graphicEntity).IsEmpty)
                                {
                                    if (a?.LastPickedCoordinateSystemDefinition != null)
                                    {
                                        setCoordinateSystem(a.LastPickedCoordinateSystemDefinition);
                                    }
                                    return true;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Manual disposal mirrors what foreach does over a non-generic enumerator,
                    // which may still implement IDisposable.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                return false;
            }, null, true);
            ICollectionOfEntities value;
            List<ISnapIn> result;
            if (platformResponse.Status == PlatformResponseStatus.Cancelled)
            {
                result = null;
            }
            else
            {
                // Only a Success status gets past this check; any other non-cancelled status
                // throws, and Execute's catch absorbs that exception.
                if (platformResponse.Status != PlatformResponseStatus.Success)
                {
                    throw new Exception(b.k("", 59989));
                }
                value = platformResponse.Value;
                // Only the graphical and transformable checks are repeated here; each element is
                // cast to ISnapIn.
                List<ISnapIn> entitiesToScale = new List<ISnapIn>();
                IEnumerator selectionEnumerator = value.GetEnumerator();
                try
                {
                    while (selectionEnumerator.MoveNext())
                    {
                        ISnapIn element = (ISnapIn)selectionEnumerator.Current;
                        IRepresentGraphically graphicEntity = element as IRepresentGraphically;
                        if (graphicEntity != null)
                        {
                            bool canTransform = graphicEntity.CanTransform;
                            if (canTransform)
                            {
                                entitiesToScale.Add(element);
                            }
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = selectionEnumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                result = entitiesToScale;
            }
            return result;
        }

        /// <summary>
        /// The coordinate control is locked to targetCoordinateSystem, which is null if neither the
        /// selection nor the selection prompt supplied one. A point with fewer than two dimensions
        /// is rejected, and an accepted point can supply the coordinate system when none is set and
        /// the UCS whenever the control has one. Cancellation yields Point3D.Undefined.
        /// </summary>
        private static async Task<Point3D> GetCoordinateFrom(ICommandLineCommandPlatform platform, ICoordinateSystemDefinition targetCoordinateSystem, Action<ICoordinateSystemDefinition> setCoordinateSystem, Action<Matrix4D> setUcs)
        {
            IPlatformResponse<Point3D, ICoordinateEditControl> platformResponse = await platform.GetCoordinate(StringTable.CommandLine_ScaleObjects_Prompt_InputCoordinateFrom, delegate (ICoordinateEditControl a)
            {
                a.LockedCoordinateSystem = targetCoordinateSystem;
            }, delegate (ICoordinateEditControl a)
            {
                bool isValid;
                if (a.Coordinate.Dimensions < 2)
                {
                    isValid = false;
                }
                else
                {
                    if (targetCoordinateSystem == null && a.ResultCoordinateSystem != null)
                    {
                        setCoordinateSystem(a.ResultCoordinateSystem);
                    }
                    if (a.ResultUCS != null)
                    {
                        setUcs(a.ResultUCS);
                    }
                    isValid = true;
                }
                return isValid;
            }, null);
            Point3D result;
            if (platformResponse.Status == PlatformResponseStatus.Cancelled)
            {
                result = Point3D.Undefined;
            }
            else
            {
                if (platformResponse.Status != PlatformResponseStatus.Success)
                {
                    throw new Exception(b.k("", 60083));
                }
                result = platformResponse.Value;
            }
            return result;
        }

        /// <summary>
        /// A NaN default means no default is offered; either way the input must be a positive,
        /// non-NaN number. Returns NaN when the command is not running or the user cancels, which
        /// callers treat as an abort, and throws on other non-success statuses.
        /// </summary>
        private static async Task<double> GetScale(ICommandLineCommandPlatform platform, string prompt, double defaultValue)
        {
            if (!platform.CommandRunning)
            {
                return double.NaN;
            }
            IPlatformResponse<double, INumericEditControl> platformResponse = null;
            if (double.IsNaN(defaultValue))
            {
                platformResponse = await platform.GetDouble(prompt, null, (INumericEditControl control) => !double.IsNaN(control.Value) && control.Value > 0.0);
            }
            else
            {
                platformResponse = await platform.GetDoubleOrDefaultDouble(prompt, defaultValue, null, (INumericEditControl control) => !double.IsNaN(control.Value) && control.Value > 0.0);
            }
            double result;
            if (platformResponse.Status == PlatformResponseStatus.Cancelled)
            {
                result = double.NaN;
            }
            else
            {
                if (platformResponse.Status != PlatformResponseStatus.Success)
                {
                    throw new Exception(b.k("", 58578));
                }
                result = platformResponse.Value;
            }
            return result;
        }

        /// <summary>
        /// Offers 0 as the default elevation and, when a UCS was picked, locks the control to it;
        /// any non-NaN value is accepted, and NaN signals cancellation or a stopped command.
        /// </summary>
        private static async Task<double> GetBaseElevation(ICommandLineCommandPlatform platform, Matrix4D ucsMatrix)
        {
            if (!platform.CommandRunning)
            {
                return double.NaN;
            }
            IPlatformResponse<double, IElevationEditControl> platformResponse = await platform.GetElevationOrDefaultElevation(StringTable.CommandLine_ScaleObjects_Prompt_InputElevation, 0.0, (!(ucsMatrix != null)) ? null : (Action<IElevationEditControl>)delegate (IElevationEditControl a)
            {
                ((IAllowCoordinateMouseInput)a).LockedUCS = ucsMatrix;
            }, (IElevationEditControl control) => !double.IsNaN(control.Elevation), null);
            double result;
            if (platformResponse.Status == PlatformResponseStatus.Cancelled)
            {
                result = double.NaN;
            }
            else
            {
                if (platformResponse.Status != PlatformResponseStatus.Success)
                {
                    throw new Exception(b.k("", 58785));
                }
                result = platformResponse.Value;
            }
            return result;
        }

        /// <summary>
        /// Public entry point that applies one transform to every eligible entity and returns the
        /// serials actually transformed; writeError may be null. A null csd falls back to the first
        /// entity's definition, which requires a non-empty list, and if that is also null nothing
        /// is scaled.
        /// </summary>
        public static uint[] ChangeObjectsScale(List<ISnapIn> entitiesToScale, ICoordinateSystemDefinition csd, Matrix4D resultUcs, Point3D coordinateFrom, double horizontalXScale, double horizontalYScale, double baseElevation, double verticalScale, Action<string> writeError)
        {
            List<uint> scaledSerials = new List<uint>();
            if (csd == null)
            {
                csd = entitiesToScale.First().GetCoordinateSystemDefinition();
            }
            uint[] result;
            if (csd == null)
            {
                result = scaledSerials.ToArray();
            }
            else
            {
                // Entities with no coordinate system definition compare as container 0, so they
                // pass only when csd's ContainerSerial is also 0.
                entitiesToScale = entitiesToScale.Where((ISnapIn a) => (a.GetCoordinateSystemDefinition()?.ContainerSerial ?? 0) == csd.ContainerSerial).ToList();
                if (!entitiesToScale.Any())
                {
                    if (writeError != null)
                    {
                        writeError(StringTable.DivideLine_Execute_NoObjectsChanged);
                    }
                    result = scaledSerials.ToArray();
                }
                else
                {
                    // NaN inputs are normalised here so external callers can pass NaN for
                    // unspecified values: Y follows X, vertical becomes 1, and a NaN elevation
                    // puts the base point at Z 0.
                    if (double.IsNaN(horizontalYScale))
                    {
                        horizontalYScale = horizontalXScale;
                    }
                    bool isEarthCenteredOrLocal = csd.CSType == CoordinateSystemtype.EarthCenteredEarthFixed || csd.CSType == CoordinateSystemtype.Local;
                    if (double.IsNaN(verticalScale))
                    {
                        verticalScale = defaultScale;
                    }
                    if (double.IsNaN(baseElevation))
                    {
                        coordinateFrom.Z = 0.0;
                    }
                    else
                    {
                        // For Earth-centred or local systems the base point is raised to the base
                        // elevation. For other types the factors are rearranged instead: with X 2,
                        // Y 3 and vertical 4 the matrix receives 2, 4 and 2, and the base point Z
                        // is 0.
                        if (isEarthCenteredOrLocal)
                        {
                            coordinateFrom.Z = baseElevation;
                        }
                        else
                        {
                            horizontalYScale = verticalScale;
                            verticalScale = horizontalXScale;
                            coordinateFrom.Z = 0.0;
                        }
                    }
                    // Built with coordinateFrom in both point positions and zero for the third
                    // argument, and replaced below when a non-identity UCS was picked.
                    Matrix4D transformMatrix = Matrix4D.BuildTransformMatrix(coordinateFrom, coordinateFrom, 0.0, horizontalXScale, horizontalYScale, verticalScale);
                    Matrix4D inverseMatrix = null;
                    // The scale is then centred on the local point (0, 0, elevation) and wrapped
                    // between the inverse of a matrix derived from the UCS, translated to the base
                    // point, and that matrix itself. The same UCS matrix becomes TransformData's
                    // second argument, which otherwise stays null.
                    if (resultUcs != null && !resultUcs.IsIdentity)
                    {
                        Point3D coordinateTo = new Point3D(0.0, 0.0, double.IsNaN(baseElevation) ? 0.0 : baseElevation);
                        transformMatrix = Matrix4D.BuildTransformMatrix(coordinateTo, coordinateTo, 0.0, horizontalXScale, horizontalYScale, verticalScale);
                        Matrix4D ucsMatrix = UCSHelper.MakeNormalColinearMatrix(resultUcs);
                        ucsMatrix.TranslateX = coordinateFrom.X;
                        ucsMatrix.TranslateY = coordinateFrom.Y;
                        ucsMatrix.TranslateZ = coordinateFrom.Z;
                        inverseMatrix = ucsMatrix;
                        transformMatrix = (Matrix4D.Inverse_Full(ucsMatrix) * transformMatrix) * ucsMatrix;
                    }
                    TransformData transformData = new TransformData(transformMatrix, inverseMatrix);
                    // Lazy query over all entities being scaled, re-evaluated on each
                    // NeedToTransform call, so the helper can judge each element against the whole
                    // set.
                    IEnumerable<uint> selectedEntitySerials = from x in entitiesToScale select x.SerialNumber;
                    using (IEnumerator<ISnapIn> enumerator = entitiesToScale.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ISnapIn element = enumerator.Current;
                            IRepresentGraphically graphicEntity = element as IRepresentGraphically;
                            if (graphicEntity != null)
                            {
                                // Only entities the helper accepts are transformed and reported,
                                // so the result may be shorter than the filtered list.
                                if (MoveObjectsCommandHelper.NeedToTransform(selectedEntitySerials, element))
                                {
                                    graphicEntity.Transform(transformData);
                                    scaledSerials.Add(((IUnique)element).SerialNumber);
                                }
                            }
                        }
                    }
                    result = scaledSerials.ToArray();
                }
            }
            return result;
        }

        public string Caption => StringTable.CommandLine_ScaleObjects_Caption;

        public string HelpTopic => b.k("", 57455);

        public Action CommandCancelledAction { get; set; }

        /// <summary>
        /// Returns the static array shared by all instances, so every caller receives the same
        /// array object.
        /// </summary>
        public Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                return ScaleObjects.LicenseFeatures;
            }
        }

        /// <summary>
        /// Always reports a valid licence without consulting LicenseCodes.
        /// </summary>
        public bool IsLicenseValid()
        {
            return true;
        }

        /// <summary>
        /// Fills LicenseFeatures with two features before the type is first used.
        /// </summary>
        static ScaleObjects()
        {
            Brimeto.Vce.License.Feature[] array = new Brimeto.Vce.License.Feature[2];
            array[0] = Brimeto.Vce.License.Feature.MOSS;
            array[1] = Feature.Scale_Objects;
            ScaleObjects.LicenseFeatures = array;
        }

        public static Feature[] LicenseFeatures;
    }
}
