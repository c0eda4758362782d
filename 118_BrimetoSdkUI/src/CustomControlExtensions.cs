/*
 * Helpers for custom input controls. They read a control's coordinate system and UCS matrix by
 * testing which input interfaces it implements, and copy those onto another control as locked
 * values. They also read a coordinate with the output projection flag forced on, validate controls
 * with functions that return a message, and expose ValueChanged as an observable. Wherever both
 * exist, a locked value is preferred over a result or picked value.
 */
using System;
using System.Linq;
using System.Text;
using System.Reactive.Linq;
using Brimeto.Sdk.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI;

public static class CustomControlExtensions
{
    /// <summary>
    /// Copies only onto interfaces the target implements, and skips null values so the target's
    /// existing locks stay.
    /// </summary>
    public static void LockUCSAndCoordinateSystem(this ICustomControl control1, ICustomControl copyToThisControl)
    {
        if (copyToThisControl is IMouseInputProperties mouseInputProperties)
        {
            var coordinateSystem = control1.GetCoordinateSystem();
            if (coordinateSystem is not null)
                mouseInputProperties.LockedCoordinateSystem = coordinateSystem;
        }
        if (copyToThisControl is IAllowCoordinateMouseInput allowCoordinateMouseInput)
        {
            var ucs = control1.GetUCS();
            if (ucs != null)
                allowCoordinateMouseInput.LockedUCS = ucs;
        }

    }

    /// <summary>
    /// The edit-control interface is tested first, so a control implementing both interfaces
    /// reports its edit-control values.
    /// </summary>
    public static ICoordinateSystemDefinition? GetCoordinateSystem(this ICustomControl control)
    {
        if (control is ICoordinateEditControl coordinateEditControl)
            return coordinateEditControl.LockedCoordinateSystem ?? coordinateEditControl.ResultCoordinateSystem;

        if (control is IMouseInputProperties mouseInput)
            return mouseInput.LockedCoordinateSystem ?? mouseInput.LastPickedCoordinateSystemDefinition;

        return null;
    }

    /// <summary>
    /// Tests edit control, then entity selection, then coordinate mouse input; the latter two fall
    /// back to their window's UCSToWorld.
    /// </summary>
    public static Brimeto.Vce.Geometry.Matrix4D GetUCS(this ICustomControl control)
    {
        if (control is ICoordinateEditControl coordinateEditControl)
            return coordinateEditControl.LockedUCS ?? coordinateEditControl.ResultUCS;

        if (control is ISelectEntityControl entityControl)
            return entityControl.LockedUCS ?? entityControl.PickWindow?.UCSToWorld ?? null;

        if (control is IAllowCoordinateMouseInput mouseInput)
            return mouseInput.LockedUCS ?? mouseInput.ClickWindow?.UCSToWorld ?? null;

        return null;
    }

    /// <summary>
    /// Both branches read Coordinate; only with input projection on is the output flag forced on
    /// for the read and then restored.
    /// </summary>
    public static Brimeto.Vce.Geometry.Point3D GetCoordinateInWCS(this ICoordinateEditControl mouseInput)
    {
        Brimeto.Vce.Geometry.Point3D point;
        if (mouseInput.ProjectionPlaneTransform_Input)
        {
            var projectionPlaneTransformOutput = mouseInput.ProjectionPlaneTransform_Output;
            mouseInput.ProjectionPlaneTransform_Output = true;
            point = mouseInput.Coordinate;
            mouseInput.ProjectionPlaneTransform_Output = projectionPlaneTransformOutput;
        }
        else
            point = mouseInput.Coordinate;

        return point;
    }
}

public static class CustomControlValidation
{
    /// <summary>
    /// Validates the control, returns true if the control passes validation, false otherwise
    /// </summary>
    /// <param name="control"></param>
    /// <returns></returns>
    public static bool ValidateControl<T>(this T control, Func<T, string?> validationFunc, bool updateStatus) where T : ICustomControl
    {
        var status = validationFunc(control);
        if (updateStatus)
            control.StatusMessage = status;
        // A null or empty message counts as passing.
        return string.IsNullOrEmpty(status);
    }


    public static bool ValidateControl<T>(this T control, Func<T, string?>[] validationFuncs, bool updateStatus) where T : ICustomControl
    {
        // ToList runs every function, even after one fails, so all messages are gathered.
        var messages = validationFuncs.Select(x => x(control)).ToList();
        // An empty function array passes.
        var result = messages.All(string.IsNullOrEmpty);

        if (updateStatus)
        {
            var sb = new StringBuilder();
            foreach (var x in messages.Where(x => !string.IsNullOrEmpty(x)))
                sb.AppendLine(x);
            // Failing messages go one per line; when all pass, the status becomes an empty string.
            control.StatusMessage = sb.ToString();
        }

        return result;
    }
}

public static class CustomControlValueChangedExtensions
{
    /// <summary>
    /// Each subscription attaches its own ValueChanged handler, and disposing the subscription
    /// detaches it.
    /// </summary>
    public static IObservable<ValueChangedEventArgs> ValueChangedObservable(this ICustomControl control)
    {
        return Observable.FromEventPattern<ValueChangedEventHandler, ValueChangedEventArgs>
          (h => control.ValueChanged += h, h => control.ValueChanged -= h).Select(x => x.EventArgs);
    }
}
