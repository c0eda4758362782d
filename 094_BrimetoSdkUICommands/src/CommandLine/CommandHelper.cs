using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Features;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Alignment;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.UI;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.Units;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
	/// <summary>
	/// Represents a collection of helper methods that can be used across the whole library across different command classes
	/// </summary>
	public static partial class CommandHelper
	{
        private const string _strError = "undefined";
        #region Public Static Methods

        /// <summary>
        /// Transforms the given point to be projected on a UCS
        /// </summary>
        /// <param name="viewUCS">The matrix that represents the UCS.</param>
        /// <param name="point">The point to be transformed.</param>
        /// <returns>The transformed point (projected to UCS).</returns>
        public static Brimeto.Vce.Geometry.Point3D TransformToWorld(Brimeto.Vce.Geometry.Matrix4D viewUCS, 
            Brimeto.Vce.Geometry.Point3D point)
        {
            if (viewUCS == null)
            {
                return point;
            }
            Brimeto.Vce.Geometry.Point3D returnedPoint = point;

            Brimeto.Vce.Geometry.Matrix4D normalizedMatrix =
                Brimeto.Vce.ForeignCad.UCSHelper.MakeNormalColinearMatrix(viewUCS);

            if (double.IsNaN(point.Z))
            { returnedPoint.Z = 0.0; }
            Brimeto.Vce.Geometry.Matrix4D.TransformPoint(normalizedMatrix, ref returnedPoint);

            return returnedPoint;
        }

        /// <summary>
        /// Get the entity member management for a given entity.
        /// </summary>
        public static IMemberManagement GetEntityContainer(ICommandLineCommandPlatform platform, ISnapIn entity)
        {
            if (entity == null)
            { return null; }
            IMemberManagement entityContainer;
            ISnapInHelpers.GetMemberManagement(entity, out entityContainer);
            if (entityContainer == null)
            { entityContainer = platform.ClientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement(); }
            return entityContainer;
        }

        /// <summary>
        /// Determines whether the entity is a sheet or part of a sheet view
        /// </summary>
        public static bool IsSheetViewEntity(Brimeto.Vce.Interfaces.SnapIn.ISnapIn entity)
        {
            Brimeto.Vce.Interfaces.SnapIn.IProjectEntity projectEntity = entity as Brimeto.Vce.Interfaces.SnapIn.IProjectEntity;
            while (projectEntity != null)
            {
                if (projectEntity is Brimeto.Vce.PlanSet.ISheetSortOrder)
                {
                    return true;
                }
                projectEntity = projectEntity.GetSite() as Brimeto.Vce.Interfaces.SnapIn.IProjectEntity;
            }

            return false;
        }

        /// <summary>
        /// Returns a string representing a given elevation with the project's unit settings.
        /// </summary>
        public static string FormatElevation(Brimeto.Vce.Interfaces.Client.IProject project, double elevation)
        {
            var units = project != null ? project.Units : null;
            if (units == null)
            {
                return elevation.ToString();
            }

            return ((Brimeto.Vce.Units.Coordinate)units.Coordinate).Format(CoordinateType.Elevation, elevation);
        }

        /// <summary>
        /// Returns a string representing a given distance with the project's unit settings.
        /// </summary>
        public static string FormatLinear(Brimeto.Vce.Interfaces.Client.IProject project, double distance)
        {
            Brimeto.Vce.Units.Linear linear = project?.Units?.Linear as Brimeto.Vce.Units.Linear;
            if (linear == null)
            {
                return distance.ToString();
            }

            return linear.Format(distance);
        }

        /// <summary>
        /// Get the minimum and maximum elevation of a entity
        /// </summary>
        /// <param name="entity">The entity</param>
        /// <param name="minElevation">The minimum elevation for the entity</param>
        /// <param name="maxElevation">The maximum elevation for the entity</param>
        /// <returns>True if entity has the IHandleMinMaxElevation interface or is a polyline, otherwise false</returns>
        public static bool GetMinMaxElevations(Brimeto.Vce.Interfaces.SnapIn.ISnapIn entity, out double minElevation, out double maxElevation)
        {
            minElevation = maxElevation = double.NaN;
            IPolyseg polySeg = entity as IPolyseg;
            if (polySeg != null)
            {
                Brimeto.Vce.Geometry.PolySeg.PolySeg verticalPolyseg = ((IVerticalPolyseg)polySeg).ComputeVerticalPolySeg();
                if (verticalPolyseg != null && verticalPolyseg.NumberOfNodes > 0)
                {
                    Brimeto.Vce.Geometry.Limits3D extents = verticalPolyseg.BoundingBox;
                    double verticalElevation = extents.ptMin.Y + ColorExtensions.bbh;
                    if (Math.Abs(extents.ptMax.Y - ColorExtensions.bbh - verticalElevation) < ColorExtensions.bbh)
                    {
                        minElevation = maxElevation = verticalElevation;
                    }
                    else
                    {
                        minElevation = extents.ptMin.Y;
                        maxElevation = extents.ptMax.Y;
                    }
                    return true;
                }
                Brimeto.Vce.Geometry.PolySeg.PolySeg polyseg = ((IHorizontalPolyseg)polySeg).ComputePolySeg();
                if (polyseg != null)
                {
                    var box = polyseg.BoundingBox;
                    if (box.ptMin.Z < ColorExtensions.bbk)
                    {
                        double elevation = box.ptMin.Z + ColorExtensions.bbh;
                        if (Math.Abs(box.ptMax.Z - ColorExtensions.bbh - elevation) < ColorExtensions.bbh)
                        {
                            minElevation = maxElevation = elevation;
                        }
                        else
                        {
                            minElevation = box.ptMin.Z;
                            maxElevation = box.ptMax.Z;
                        }
                        return true;
                    }
                }
            }
            Brimeto.Vce.Interfaces.SnapIn.IHandleMinMaxElevation elevationControl = entity as Brimeto.Vce.Interfaces.SnapIn.IHandleMinMaxElevation;
            if (elevationControl != null)
            {
                elevationControl.GetLimitElevations(out minElevation, out maxElevation);
                if (Math.Abs(minElevation - maxElevation) < ColorExtensions.bbh)
                {
                    maxElevation = minElevation;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks to see if the component has a meaningfull elevation
        /// </summary>
        public static bool HasElevation(Brimeto.Vce.Interfaces.SnapIn.ISnapIn entity)
        {
            double minElevation, maxElevation;
            GetMinMaxElevations(entity, out minElevation, out maxElevation);
            return !double.IsNaN(minElevation) && !double.IsNaN(maxElevation);
        }
        /// <summary>
        /// Changes the layer of the given component if the component implements IViewMeber
        /// </summary>
        public static bool ChangeLayer(object obj, uint layer)
        {
            Brimeto.Vce.Interfaces.SnapIn.IViewMember viewMember = obj as Brimeto.Vce.Interfaces.SnapIn.IViewMember;
            if ((layer >= 2) && (viewMember != null))
            {
                viewMember.Layer = layer;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Request the user to enter a name or use the default one
        /// </summary>
        /// <param name="platform">The command platform</param>
        /// <param name="prompt">The prompt to use for the user interface</param>
        /// <param name="defaultName">The default name</param>
        /// <returns>The entered name and whether the input was not cancelled.</returns>
        public static async Task<(string name, bool success)> EnterName(
            ICommandLineCommandPlatform platform,
            string prompt = null,
            string defaultName = null)
        {
            string name = defaultName ?? string.Empty;
            if (string.IsNullOrEmpty(prompt))
            {
                prompt = StringTable.CommandLine_Common_Prompt_EnterName;
            }

            var response = await platform.GetNameOrDefaultName(prompt, name);
            switch (response.Status)
            {
                case ResponseStatus.Cancel:
                    return (name, false);
                case ResponseStatus.Value:
                    name = response.Value;
                    break;
                case ResponseStatus.Keyword when response.Keyword != null:
                    name = response.Keyword.Value ?? string.Empty;
                    break;
                default:
                    throw new System.Exception(string.Empty);
            }

            name = name.Replace(System.Environment.NewLine, string.Empty);

            return (name, true);
        }

        /// <summary>
        /// Request the user to enter an elevation or use the default elevation
        /// </summary>
        /// <param name="platform">The command platform</param>
        /// <param name="prompt">The prompt to use for the user interface</param>
        /// <param name="defaultElevation">The default elevation</param>
        /// <returns>The entered elevation and whether the input was not cancelled.</returns>
        public static async Task<(double elevation, bool success)> EnterElevation(
            ICommandLineCommandPlatform platform,
            string prompt = null,
            double defaultElevation = double.NaN)
        {
            double elevation = defaultElevation;
            if (string.IsNullOrEmpty(prompt))
            {
                prompt = StringTable.CommandLine_Common_Prompt_EnterElevation;
            }
            Action<IElevationEditControl> initializationDelegate = control =>
            {
                control.ProjectionPlaneTransform_Input = true;
                control.ProjectionPlaneTransform_Output = false;
            };
            Keyword undefinedKeyword = new Keyword(StringTable.CommandLine_Common_KeywordShortcut_UndefinedElevation, StringTable.CommandLine_Common_KeywordShortcut_UndefinedElevation, StringTable.CommandLine_Common_KeywordCaption_UndefinedElevation);
            IPlatformResponse<double, IElevationEditControl> response = null;
            while (platform.CommandRunning && response == null)
            {
                if (double.IsNaN(elevation))
                {
                    response = await platform.GetElevationOrDefaultElevation(prompt, elevation, initializationDelegate, null);
                }
                else
                {
                    response = await platform.GetElevationOrDefaultElevationOrKeyword(prompt, KeywordGroupExtensions.ToArray(new KeywordGroup(undefinedKeyword)), elevation, initializationDelegate, null);
                }
                if (response.Status == ResponseStatus.Cancel)
                { return (elevation, false); }
                else if (response.Status == ResponseStatus.Value)
                { elevation = response.Value; }
                else if (response.Status == ResponseStatus.Keyword)
                {
                    if (response.Keyword.Value == StringTable.CommandLine_Common_KeywordShortcut_UndefinedElevation)
                    { elevation = double.NaN; }
                    else
                    {
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                        response = null;
                    }
                }
                if (response != null && response.Status == ResponseStatus.None)
                {
                    platform.WriteToConsole(StringTable.CreateRectangle_Error_Elevation_Empty);
                    response = null;
                }
            }
            return (elevation, true);
        }

        /// <summary>
        /// Requests the user to enter a single entity or use the default or do additional setup and validation for IEntityControl.
        /// </summary>
        /// <param name="platform">The command platform.</param>
        /// <param name="additionalSetupAction"> Additional setup action for AssumedViewEntityControl.</param>
        /// <param name="additionalValidationFunc">Additional validation function for input result.</param>
        /// <returns>The selected entity.</returns>
        public static async Task<(Brimeto.Vce.Interfaces.SnapIn.ISnapIn entity, bool success)> SelectSingleEntity(
            ICommandLineCommandPlatform platform,
            string prompt = null,
            Action<ISelectEntityControl> additionalSetupAction = null,
            Func<ISelectEntityControl, bool> additionalValidationFunc = null)
        {
            if (string.IsNullOrEmpty(prompt))
            {
                prompt = StringTable.CommandLine_Common_Prompt_SelectSingleEntity;
            }
            Action<ISelectEntityControl> setup = control =>
            {
                additionalSetupAction?.Invoke(control);
            };
            Func<ISelectEntityControl, bool> validation = (control) =>
            {
                if (control.Entity == null)
                {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_NoSelection);
                    return false;
                }
                if (additionalValidationFunc != null)
                {
                    if (!additionalValidationFunc(control))
                    {
                        return false;
                    }
                }
                return true;
            };
            var response = await platform.GetEntity(prompt, setup, validation);
            if (response.Status == ResponseStatus.Cancel)
            { return (null, false); }
            else if (response.Status != ResponseStatus.Value)
            { throw new Exception("Got unexpected response status"); }
            return (response.Value, true);
        }

        /// <summary>
        /// Requests the user to enter a single entity or keyword or use the default or do additional setup and validation for IEntityControl.
        /// </summary>
        /// <param name="platform">The command platform.</param>
        /// <param name="keywords"> The keywords array.</param>
        /// <param name="additionalSetupAction"> Additional setup action for AssumedViewEntityControl.</param>
        /// <param name="additionalValidationFunc">Additional validation function for input result.</param>
        /// <returns>The selected entity and returned keyword.</returns>
        public static async Task<(Brimeto.Vce.Interfaces.SnapIn.ISnapIn entity, string keyword, bool success)> SelectSingleEntityWithKeyword(
            ICommandLineCommandPlatform platform,
            string prompt = null,
            IKeywordGroup[] keywords = null,
            IKeyword defaultKeyword = null,
            Action<ISelectEntityControl> additionalSetupAction = null,
            Func<ISelectEntityControl, bool> additionalValidationFunc = null)
        {
            if (string.IsNullOrEmpty(prompt))
            {
                prompt = StringTable.CommandLine_Common_Prompt_SelectSingleEntity;
            }
            Action<ISelectEntityControl> setup = control =>
            {
                additionalSetupAction?.Invoke(control);
            };
            Func<ISelectEntityControl, bool> validation = (control) =>
            {
                if (control.Entity == null)
                {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_NoSelection);
                    return false;
                }
                if (additionalValidationFunc != null)
                {
                    if (!additionalValidationFunc(control))
                    {
                        return false;
                    }
                }
                return true;
            };

            IPlatformResponse<Brimeto.Vce.Interfaces.SnapIn.ISnapIn, ISelectEntityControl> response = null;
            while (platform.CommandRunning)
            {
                response = await platform.GetEntityOrKeyword(prompt, keywords, defaultKeyword, setup, validation);
                if (response.Status == ResponseStatus.Cancel)
                {
                    return (null, string.Empty, false);
                }
                else if (response.Status == ResponseStatus.Value)
                {
                    return (response.Value, string.Empty, true);
                }
                else if (response.Status == ResponseStatus.Keyword)
                {
                    if (keywords.Any(group => group.Keywords.Any(n => n.Value == response.Keyword.Value)))
                    {
                        return (null, response.Keyword.Value, true);
                    }
                    else
                    {
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                        response = null;
                    }
                }
                else
                {
                    throw new System.Exception("Got unexpected response status");
                }
            }
            return (null, string.Empty, false);
        }

        /// <summary>
        /// Requests the user to enter a single linear entity or use the default or do additional setup and validation for IEntityControl.
        /// </summary>
        /// <param name="platform">The command platform.</param>
        /// <param name="additionalSetupAction"> Additional setup action for AssumedViewEntityControl.</param>
        /// <param name="additionalValidationFunc">Additional validation function for input result.</param>
        /// <returns>The selected entity.</returns>
        public static async Task<(Brimeto.Vce.Interfaces.SnapIn.ISnapIn entity, bool success)> SelectSingleLine(
            ICommandLineCommandPlatform platform,
            string prompt = null,
            Action<ISelectEntityControl> additionalSetupAction = null,
            Func<ISelectEntityControl, bool> additionalValidationFunc = null)
        {
            if (string.IsNullOrEmpty(prompt))
            {
                prompt = StringTable.CommandLine_Common_Prompt_SelectSingleLineEntity;
            }
            Action<ISelectEntityControl> entitySetUp = control =>
            {
                control.AddTypeFilter(typeof(IPolyseg));
                additionalSetupAction?.Invoke(control);
            };

            Func<ISelectEntityControl, bool> entityValidation = (control) =>
            {
                var entity = control.Entity;
                if (entity is IPolyseg || entity is Brimeto.Vce.ForeignCad.BlockReference)
                { }
                else
                {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_EntityNotLinestring);
                    return false;
                }
                if (additionalValidationFunc != null)
                {
                    if (!additionalValidationFunc(control))
                    {
                        return false;
                    }
                }
                return true;
            };
            return await SelectSingleEntity(platform, prompt, entitySetUp, entityValidation);
        }

        /// <summary>
        /// Requests the user to enter a linear entity with a keyword or use the default or do additional setup and validation for IEntityControl.
        /// </summary>
        /// <param name="platform">The command platform.</param>
        /// <param name="keywords"> The keyword array.</param>
        /// <param name="additionalSetupAction"> Additional setup action for AssumedViewEntityControl.</param>
        /// <param name="additionalValidationFunc">Additional validation function for input result.</param>
        /// <returns>The selected entity or returned keyword.</returns>
        public static async Task<(Brimeto.Vce.Interfaces.SnapIn.ISnapIn entity, string keyword, bool success)> SelectSingleLineWithKeyword(
            ICommandLineCommandPlatform platform,
            string prompt = null,
            IKeywordGroup[] keywords = null,
            IKeyword defaultKeyword = null,
            Action<ISelectEntityControl> additionalSetupAction = null,
            Func<ISelectEntityControl, bool> additionalValidationFunc = null)
        {
            if (string.IsNullOrEmpty(prompt))
            {
                prompt = StringTable.CommandLine_Common_Prompt_SelectSingleLineEntity;
            }
            Action<ISelectEntityControl> entitySetUp = control =>
            {
                control.AddTypeFilter(typeof(IPolyseg));
                additionalSetupAction?.Invoke(control);
            };

            Func<ISelectEntityControl, bool> entityValidation = (control) =>
            {
                var entity = control.Entity;
                if (entity is IPolyseg || entity is Brimeto.Vce.ForeignCad.BlockReference)
                { }
                else
                {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_EntityNotLinestring);
                    return false;
                }
                if (additionalValidationFunc != null)
                {
                    if (!additionalValidationFunc(control))
                    {
                        return false;
                    }
                }
                return true;
            };
            return await SelectSingleEntityWithKeyword(platform, prompt, keywords, defaultKeyword, entitySetUp, entityValidation);
        }

        /// <summary>
        /// Gets the single line that us within the collection
        /// </summary>
        /// <param name="entities">The collection of entities.</param>
        /// <param name="validate">An additional validation to apply to the lines</param>
        /// <returns>The single line from the collection</returns>
        public static Brimeto.Vce.Interfaces.SnapIn.ISnapIn GetSingleLineByEntities(Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities entities, Func<Brimeto.Vce.Interfaces.SnapIn.ISnapIn, bool> validate = null)
        {
            List<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> lines = GetLinesByEntities(entities, validate);
            if (lines.Count == 1)
                return lines.First();
            return null;
        }



        /// <summary>
        /// Sets the validate mouse input function by the previous input.
        /// </summary>
        /// <param name="mouseInputProperties">The mouse input properties to set.</param>
        /// <param name="previousInput">The previous user defined mouse input.</param>
        public static void SetValidateMoustInputFuncByPrevious(
            this IMouseInputProperties mouseInputProperties, IAllowCoordinateMouseInput previousInput)
        {
            mouseInputProperties.ValidateMouseInputFunc =
                (Func<Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor, bool>)System.Delegate.Combine(
                    mouseInputProperties.ValidateMouseInputFunc,
                    new System.Func<Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor, bool>(
                        view => { var first = previousInput.ClickWindow?.UCSToWorld; var second = view.UCSToWorld; return (first != null && second != null) ? first.Equals(second) : false; }));
        }
        #endregion
    }
}
