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
    public class ScaleObjects : ICommandLineCommand, ILicense
    {
        const double defaultScale = 1.0;
        const string csScaleGroup = "CommandScaleObjects_Constant_Scale";

        public string ImageName => b.k("", 63694);

        public string Key => b.k("", 60941);

        public string CommandName => StringTable.CommandLine_ScaleObjects_CommandName;

        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            Action action = null;
            var platform2 = platform as ICommandLineCommandPlatform;
            if (platform2.ClientSupport.InputSettings.AssumedProject == null)
            {
                platform2.WriteToConsole(StringTable.ScaleObjects_Execute_Project_required_to_scale_objects);
                return null;
            }
            IProject assumedProject = platform2.ClientSupport.InputSettings.AssumedProject;
            List<uint> serials = new List<uint>();
            try
            {
                List<ISnapIn> entitiesToScale = new List<ISnapIn>();
                ICoordinateSystemDefinition targetCoordinateSystem = null;
                void setCoordinateSystem(ICoordinateSystemDefinition a) => targetCoordinateSystem = a;

                if (!platform2.ClientSupport.GlobalSelection.SelectedMembers.Empty)
                {
                    foreach (ISnapIn item in platform2.ClientSupport.GlobalSelection.SelectedMembers)
                    {
                        IRepresentGraphically obj = item as IRepresentGraphically;
                        if (obj != null && obj.CanTransform && EditLockingManager.GetAllLocks(assumedProject, item).IsEmpty)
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
                if (!entitiesToScale.Any())
                {
                    entitiesToScale = await ScaleObjects.SelectObjectsToScale(platform2, setCoordinateSystem);
                }
                if (entitiesToScale == null || !entitiesToScale.Any())
                {
                    return serials;
                }
                if (platform2.ClientSupport.ModelEvents.EntityDeletedObservable != null)
                {
                    action = (Action)Delegate.Combine(action, new Action(platform2.ClientSupport.ModelEvents.EntityDeletedObservable.Subscribe(delegate (EntityEventArgs a)
                    {
                        ISnapIn n = entitiesToScale.FirstOrDefault((ISnapIn m) => m.SerialNumber == a.EntitySerialNumber);
                        if (n != null)
                        {
                            entitiesToScale.EnsureRemoved(n);
                        }
                        if (!entitiesToScale.Any())
                        {
                            platform2.CancelCurrentInput();
                        }
                    }).Dispose));
                }
                Matrix4D resultUcs = null;
                void setUcs(Matrix4D a) => resultUcs = a;
                Point3D coordinateFrom = await ScaleObjects.GetCoordinateFrom(platform2, targetCoordinateSystem, setCoordinateSystem, setUcs);
                if (coordinateFrom.IsUndefined)
                {
                    return serials;
                }
                double defaultHorizontalScale = platform2.ClientSupport.CommandSettings.GetDouble(b.k("", 61940), double.NaN);
                double horizontalXScale = await ScaleObjects.GetScale(platform2, StringTable.CommandLine_ScaleObjects_Prompt_InputScaleX, defaultHorizontalScale);
                if (double.IsNaN(horizontalXScale))
                {
                    return serials;
                }
                double horizontalYScale = await ScaleObjects.GetScale(platform2, StringTable.CommandLine_ScaleObjects_Prompt_InputScaleY, horizontalXScale);
                if (double.IsNaN(horizontalYScale))
                {
                    return serials;
                }
                double verticalScale = 1.0;
                if (!entitiesToScale.Any((ISnapIn x) => CommandHelper.IsSheetViewEntity(x)))
                {
                    verticalScale = await ScaleObjects.GetScale(platform2, StringTable.CommandLine_ScaleObjects_Prompt_InputVerticalScale, 1.0);
                    if (double.IsNaN(verticalScale))
                    {
                        return serials;
                    }
                }
                double baseElevation = 0.0;
                if (Math.Abs(verticalScale - 1.0) > 0.001)
                {
                    baseElevation = await ScaleObjects.GetBaseElevation(platform2, resultUcs);
                    if (double.IsNaN(baseElevation))
                    {
                        return serials;
                    }
                }
                observer.OnNext(delegate
                {
                    uint[] scaledSerials = ScaleObjects.ChangeObjectsScale(entitiesToScale, targetCoordinateSystem, resultUcs, coordinateFrom, horizontalXScale, horizontalYScale, baseElevation, verticalScale, (string str) => platform2.WriteToConsole(str));
                    foreach (uint serial in scaledSerials)
                    {
                        serials.EnsureAdded(serial);
                    }
                    platform2.ClientSupport.CommandSettings.SetDouble(b.k("", 63054), horizontalXScale);
                });
            }
            catch (Exception)
            {
            }
            finally
            {
                Action action3 = action;
                bool flag13 = action3 != null;
                if (flag13)
                {
                    action3();
                }
            }
            return serials.ToArray();
        }

        private static async Task<List<ISnapIn>> SelectObjectsToScale(ICommandLineCommandPlatform platform, Action<ICoordinateSystemDefinition> setCoordinateSystem)
        {
            IProject project = platform.ClientSupport.InputSettings.AssumedProject;
            if (!platform.CommandRunning)
            {
                return null;
            }
            IPlatformResponse<ICollectionOfEntities, IMemberSelectionControl> platformResponse = await platform.GetEntityCollection(StringTable.CommandLine_ScaleObjects_Prompt_SelectObjectsToScale, delegate (IMemberSelectionControl a)
            {
                a.IsEntityValidCallback = (uint serial) => !(((project as IProjectInternals).Concordance.Lookup(serial) as IRepresentGraphically) == null) && ((project as IProjectInternals).Concordance.Lookup(serial) as IRepresentGraphically).CanTransform && EditLockingManager.GetAllLocks(project, (project as IProjectInternals).Concordance.Lookup(serial) as ISnapIn).IsEmpty;
            }, delegate (IMemberSelectionControl a)
            {
                IEnumerator enumerator = a.SelectedMembers(project).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        IRepresentGraphically obj = enumerator.Current as IRepresentGraphically;
                        bool flag = obj == null;
                        if (!flag)
                        {
                            bool canTransform = obj.CanTransform;
                            if (canTransform)
                            {
                                bool flag2 = EditLockingManager.GetAllLocks(project, (ISnapIn)obj).IsEmpty;
                                if (flag2)
                                {
                                    bool flag3 = a?.LastPickedCoordinateSystemDefinition != null;
                                    if (flag3)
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
                    IDisposable exActions = enumerator as IDisposable;
                    bool flag4 = exActions != null;
                    if (flag4)
                    {
                        exActions.Dispose();
                    }
                }
                return false;
            }, null, true);
            IPlatformResponse<ICollectionOfEntities, IMemberSelectionControl> platformResponse2 = platformResponse;
            ICollectionOfEntities value;
            bool flag5 = platformResponse2.Status == PlatformResponseStatus.Cancelled;
            List<ISnapIn> result;
            if (flag5)
            {
                result = null;
            }
            else
            {
                bool flag6 = platformResponse2.Status == PlatformResponseStatus.Success;
                if (!flag6)
                {
                    throw new Exception(b.k("", 59989));
                }
                value = platformResponse2.Value;
                List<ISnapIn> list = new List<ISnapIn>();
                IEnumerator enumerator2 = value.GetEnumerator();
                try
                {
                    while (enumerator2.MoveNext())
                    {
                        ISnapIn element = (ISnapIn)enumerator2.Current;
                        IRepresentGraphically obj2 = element as IRepresentGraphically;
                        bool flag7 = obj2 != null;
                        if (flag7)
                        {
                            bool canTransform2 = obj2.CanTransform;
                            if (canTransform2)
                            {
                                list.Add(element);
                            }
                        }
                    }
                }
                finally
                {
                    IDisposable exActions2 = enumerator2 as IDisposable;
                    bool flag8 = exActions2 != null;
                    if (flag8)
                    {
                        exActions2.Dispose();
                    }
                }
                result = list;
            }
            return result;
        }

        private static async Task<Point3D> GetCoordinateFrom(ICommandLineCommandPlatform platform, ICoordinateSystemDefinition targetCoordinateSystem, Action<ICoordinateSystemDefinition> setCoordinateSystem, Action<Matrix4D> setUcs)
        {
            IPlatformResponse<Point3D, ICoordinateEditControl> platformResponse = await platform.GetCoordinate(StringTable.CommandLine_ScaleObjects_Prompt_InputCoordinateFrom, delegate (ICoordinateEditControl a)
            {
                a.LockedCoordinateSystem = targetCoordinateSystem;
            }, delegate (ICoordinateEditControl a)
            {
                bool flag = a.Coordinate.Dimensions < 2;
                bool isValid;
                if (flag)
                {
                    isValid = false;
                }
                else
                {
                    bool flag2 = targetCoordinateSystem == null && a.ResultCoordinateSystem != null;
                    if (flag2)
                    {
                        setCoordinateSystem(a.ResultCoordinateSystem);
                    }
                    bool flag3 = a.ResultUCS != null;
                    if (flag3)
                    {
                        setUcs(a.ResultUCS);
                    }
                    isValid = true;
                }
                return isValid;
            }, null);
            IPlatformResponse<Point3D, ICoordinateEditControl> platformResponse2 = platformResponse;
            Point3D result;
            bool flag4 = platformResponse2.Status == PlatformResponseStatus.Cancelled;
            if (flag4)
            {
                result = Point3D.Undefined;
            }
            else
            {
                bool flag5 = platformResponse2.Status == PlatformResponseStatus.Success;
                if (!flag5)
                {
                    throw new Exception(b.k("", 60083));
                }
                result = platformResponse2.Value;
            }
            return result;
        }

        private static async Task<double> GetScale(ICommandLineCommandPlatform platform, string prompt, double defaultValue)
        {
            if (!platform.CommandRunning)
            {
                return double.NaN;
            }
            IPlatformResponse<double, INumericEditControl> platformResponse = null;
            bool flag = double.IsNaN(defaultValue);
            if (flag)
            {
                platformResponse = await platform.GetDouble(prompt, null, (INumericEditControl control) => !double.IsNaN(control.Value) && control.Value > 0.0);
            }
            else
            {
                platformResponse = await platform.GetDoubleOrDefaultDouble(prompt, defaultValue, null, (INumericEditControl control) => !double.IsNaN(control.Value) && control.Value > 0.0);
            }
            IPlatformResponse<double, INumericEditControl> platformResponse2 = platformResponse;
            double result;
            bool flag2 = platformResponse2.Status == PlatformResponseStatus.Cancelled;
            if (flag2)
            {
                result = double.NaN;
            }
            else
            {
                bool flag3 = platformResponse2.Status == PlatformResponseStatus.Success;
                if (!flag3)
                {
                    throw new Exception(b.k("", 58578));
                }
                result = platformResponse2.Value;
            }
            return result;
        }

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
            IPlatformResponse<double, IElevationEditControl> platformResponse2 = platformResponse;
            double result;
            bool flag = platformResponse2.Status == PlatformResponseStatus.Cancelled;
            if (flag)
            {
                result = double.NaN;
            }
            else
            {
                bool flag2 = platformResponse2.Status == PlatformResponseStatus.Success;
                if (!flag2)
                {
                    throw new Exception(b.k("", 58785));
                }
                result = platformResponse2.Value;
            }
            return result;
        }

        public static uint[] ChangeObjectsScale(List<ISnapIn> entitiesToScale, ICoordinateSystemDefinition csd, Matrix4D resultUcs, Point3D coordinateFrom, double horizontalXScale, double horizontalYScale, double baseElevation, double verticalScale, Action<string> writeError)
        {
            List<uint> list = new List<uint>();
            bool flag = csd == null;
            if (flag)
            {
                csd = entitiesToScale.First().GetCoordinateSystemDefinition();
            }
            bool flag2 = csd == null;
            uint[] result;
            if (flag2)
            {
                result = list.ToArray();
            }
            else
            {
                entitiesToScale = entitiesToScale.Where((ISnapIn a) => (a.GetCoordinateSystemDefinition()?.ContainerSerial ?? 0) == csd.ContainerSerial).ToList();
                bool flag3 = !entitiesToScale.Any();
                if (flag3)
                {
                    Action<string> action = writeError;
                    bool flag4 = action != null;
                    if (flag4)
                    {
                        action(StringTable.DivideLine_Execute_NoObjectsChanged);
                    }
                    result = list.ToArray();
                }
                else
                {
                    bool flag5 = double.IsNaN(horizontalYScale);
                    if (flag5)
                    {
                        horizontalYScale = horizontalXScale;
                    }
                    bool flag6 = csd.CSType == CoordinateSystemtype.EarthCenteredEarthFixed || csd.CSType == CoordinateSystemtype.Local;
                    bool flag7 = double.IsNaN(verticalScale);
                    if (flag7)
                    {
                        verticalScale = 1.0;
                    }
                    bool flag8 = double.IsNaN(baseElevation);
                    if (flag8)
                    {
                        coordinateFrom.Z = 0.0;
                    }
                    else
                    {
                        bool flag9 = flag6;
                        if (flag9)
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
                    Matrix4D matrix4D = Matrix4D.BuildTransformMatrix(coordinateFrom, coordinateFrom, 0.0, horizontalXScale, horizontalYScale, verticalScale);
                    Matrix4D inverseMatrix = null;
                    bool flag10 = resultUcs != null && !resultUcs.IsIdentity;
                    if (flag10)
                    {
                        Point3D coordinateTo = new Point3D(0.0, 0.0, double.IsNaN(baseElevation) ? 0.0 : baseElevation);
                        matrix4D = Matrix4D.BuildTransformMatrix(coordinateTo, coordinateTo, 0.0, horizontalXScale, horizontalYScale, verticalScale);
                        Matrix4D matrix4D2 = UCSHelper.MakeNormalColinearMatrix(resultUcs);
                        matrix4D2.TranslateX = coordinateFrom.X;
                        matrix4D2.TranslateY = coordinateFrom.Y;
                        matrix4D2.TranslateZ = coordinateFrom.Z;
                        inverseMatrix = matrix4D2;
                        matrix4D = (Matrix4D.Inverse_Full(matrix4D2) * matrix4D) * matrix4D2;
                    }
                    TransformData transformData = new TransformData(matrix4D, inverseMatrix);
                    IEnumerable<uint> selectedEntitySerials = from x in entitiesToScale select x.SerialNumber;
                    using (IEnumerator<ISnapIn> enumerator = entitiesToScale.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ISnapIn element = enumerator.Current;
                            IRepresentGraphically obj = element as IRepresentGraphically;
                            bool flag11 = obj != null;
                            if (flag11)
                            {
                                bool flag12 = MoveObjectsCommandHelper.NeedToTransform(selectedEntitySerials, element);
                                if (flag12)
                                {
                                    obj.Transform(transformData);
                                    list.Add(((IUnique)element).SerialNumber);
                                }
                            }
                        }
                    }
                    result = list.ToArray();
                }
            }
            return result;
        }

        public string Caption => StringTable.CommandLine_ScaleObjects_Caption;

        public string HelpTopic => b.k("", 57455);

        public Action CommandCancelledAction { get; set; }

        public Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                return ScaleObjects.LicenseFeatures;
            }
        }

        public bool IsLicenseValid()
        {
            return true;
        }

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
