/*
 * Extension helpers for the command-line platform. IsItDefault turns a response that picked a
 * given keyword into an accepted response carrying a supplied default value.
 * SetAnchorPointFromCoordinateControl copies anchor positions from a coordinate control and
 * switches the control's projection-plane output flag on only around each read. GetFeatureCodeData
 * prompts for a name, packs it into feature-code data and reduces every outcome other than accept
 * to cancel. The remaining members pass their arguments on, some adding a null or negated
 * argument.
 */
using System;
using System.Threading.Tasks;
using Brimeto.Sdk.Features;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UserInterface;

namespace Brimeto.Sdk.UI
{
    public static class PlatformExtensions
    {
        public static IPlatformResponse<T, TControl> IsItDefault<T, TControl>(
            this IPlatformResponse<T, TControl>? result, IKeyword keyword, T defaultValue)
            where TControl : ICustomControl
        {
            // A null result fails this test through null-conditional access and is returned
            // unchanged; on a match, the keyword response's control is carried over to the new
            // accepted response.
            if (result?.Status == ResponseStatus.Keyword && result.Keyword.Equals(keyword))
                return new PlatformResponse<T, TControl>
                {
                    Status = ResponseStatus.Accept,
                    Value = defaultValue,
                    Control = result.Control
                };

            // Any other status, or a different keyword, passes through untouched.
            return result;
        }


        public static void SetAnchorPointFromCoordinateControl(this IAllowAnchorPointInput control,
            ICoordinateEditControl mouseInput)
        {
            // A null argument throws before either object is changed.
            if (control is null || mouseInput is null) throw new ArgumentNullException();

            // The previous anchor is read only when the control holds one; Point3D.Undefined is
            // the fallback if its position access yields null.
            if (mouseInput.AnchorPoint != null)
            {
                // The flag is true only while the position is read and is left false afterwards,
                // whatever its value was before.
                mouseInput.ProjectionPlaneTransform_Output = true;
                control.PreviousAnchorPoint = mouseInput.AnchorPoint?.Position ?? Point3D.Undefined;
                mouseInput.ProjectionPlaneTransform_Output = false;
            }

            // An undefined coordinate leaves AnchorPoint unchanged, though PreviousAnchorPoint may
            // already have been updated above.
            if (mouseInput.Coordinate.IsUndefined) return;

            // The click window, coordinate and result coordinate system are read with the flag on,
            // just as the previous anchor was.
            mouseInput.ProjectionPlaneTransform_Output = true;
            control.AnchorPoint = new MousePosition(mouseInput.ClickWindow, mouseInput.Coordinate,
                mouseInput.ResultCoordinateSystem);
            mouseInput.ProjectionPlaneTransform_Output = false;
        }


        public static async Task<IPlatformResponse<FeatureCodeEditData, INameEditControl>> GetFeatureCodeData(
            this ICommandLineCommandPlatform platform, string prompt, string? defaultFeatureCodes)
        {
            // The data is built before prompting, around an observation for the assumed project
            // from the input settings, so a value is returned even when the prompt is not
            // accepted.
            var result = new FeatureCodeEditData(
                new Vce.Features.FeatureCoding.FeatureCodeObservation(
                    platform.ClientSupport.InputSettings.AssumedProject));
            // The default feature codes, which may be null, are passed to the name prompt as its
            // default.
            var nameResult = await platform.GetNameOrDefaultName(prompt, defaultFeatureCodes);
            // Feature codes are set only on acceptance; otherwise the data keeps what its
            // construction gave it.
            if (nameResult.Status == ResponseStatus.Accept) result.FeatureCodes = nameResult.Value;

            // Any status other than Accept, including a keyword response, becomes Cancel, and the
            // name control is returned with the data.
            return new PlatformResponse<FeatureCodeEditData, INameEditControl>
            {
                Control = nameResult.Control,
                Status = nameResult.Status == ResponseStatus.Accept ? ResponseStatus.Accept : ResponseStatus.Cancel,
                Value = result
            };
        }

        /// <summary>
        /// Gets an entity collection; where escaping is not allowed the prompt waits for the user.
        /// </summary>
        public static Task<IPlatformResponse<Vce.Interfaces.SnapIn.ICollectionOfEntities, IMemberSelectionControl>> GetEntityCollection(
            this ICommandLineCommandPlatform platform, string prompt, Action<IMemberSelectionControl> configureInputAction,
            Func<IMemberSelectionControl, bool> validateInputFunc, bool allowEscape)
            => platform.GetEntityCollection(prompt, configureInputAction, validateInputFunc, null, !allowEscape);

        /// <summary>
        /// Gets an entity or keyword, offering one keyword besides the groups (as the prompt's default keyword).
        /// </summary>
        public static Task<IPlatformResponse<Vce.Interfaces.SnapIn.ISnapIn, ISelectEntityControl>> GetEntityOrKeyword(
            this ICommandLineCommandPlatform platform, string prompt, IKeywordGroup[] keywords, IKeyword in_additionalKeyword)
            => platform.GetEntityOrKeyword(prompt, keywords, in_additionalKeyword);

        /// <summary>
        /// Selects one entity.
        /// </summary>
        public static void SetSelection(this IGlobalSelection selection, uint serialToSelect)
            => selection.SetSelection(new[] { serialToSelect });

        /// <summary>
        /// Gets a coordinate or keyword; the control is set up by the first action and its input checked by the second.
        /// </summary>
        public static Task<IPlatformResponse<Point3D, ICoordinateEditControl>> GetCoordinateOrKeyword(
            this ICommandLineCommandPlatform platform, string prompt, IKeywordGroup[] keywords,
            Action<ICoordinateEditControl> validateAction, Func<ICoordinateEditControl, bool> validateMouseInputAction)
            => platform.GetCoordinateOrKeyword(prompt, keywords, null, validateAction, validateMouseInputAction);

        /// <summary>
        /// Gets a coordinate or keyword, with the keyword the prompt answers by default named the response.
        /// </summary>
        public static Task<IPlatformResponse<Point3D, ICoordinateEditControl>> GetCoordinateOrKeyword(
            this ICommandLineCommandPlatform platform, string prompt, IKeywordGroup[] keywords, IKeyword response,
            Action<ICoordinateEditControl> configureInputAction, Func<ICoordinateEditControl, bool> validateInputFunc)
            => platform.GetCoordinateOrKeyword(prompt, keywords, response, configureInputAction, validateInputFunc);
    }
}
