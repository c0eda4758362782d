/*
 * Wraps a camera handle, either adopted from an existing one or newly created, and exposes its
 * aspect ratio, frustum settings, projection mode and orientation. Property accessors pass the
 * handle straight to CameraAPI and ignore the result codes. The orientation methods translate
 * between the API's point and vector structs and the Geometry types, component by component.
 */
using System;

namespace Brimeto.Vce.Data.Skp.SkpLib;

internal class Camera : SKPObject
{
	internal Camera(IntPtr handle)
	{
		m_Handle = handle;
	}

	public Camera()
	{
		CameraAPI.Create(out m_Handle);
	}

	public double AspectRatio
	{
		get
		{
			double result = 1.0;
			CameraAPI.GetAspectRatio(m_Handle, out result);
			return result;
		}
	}

	public double OrthographicFrustumHeight
	{
		get
		{
			double result = 0.0;
			CameraAPI.GetOrthographicFrustumHeight(m_Handle, out result);
			return result;
		}
		set
		{
			CameraAPI.SetOrthographicFrustumHeight(m_Handle, value);
		}
	}

	public bool IsPerspective
	{
		get
		{
			CameraAPI.GetPerspective(m_Handle, out var perspective);
			return perspective;
		}
		set
		{
			CameraAPI.SetPerspective(m_Handle, value);
		}
	}

	public double PerspectiveFrustumFOV
	{
		get
		{
			double result = 0.0;
			CameraAPI.GetPerspectiveFrustumFOV(m_Handle, out result);
			return result;
		}
		set
		{
			CameraAPI.SetPerspectiveFrustumFOV(m_Handle, value);
		}
	}

	/// <summary>
	/// When the API call fails, returns false and sets pos and target to Point3D.Undefined and dir
	/// to Vector3D.Invalid, so callers must check the result before using the outputs.
	/// </summary>
	public bool GetOrientation(out global::Brimeto.Vce.Geometry.Point3D pos, out global::Brimeto.Vce.Geometry.Point3D target, out global::Brimeto.Vce.Geometry.Vector3D dir)
	{
		if (CameraAPI.GetOrientation(m_Handle, out var pos2, out var target2, out var dir2) == SkpResult.SU_ERROR_NONE)
		{
			pos = new global::Brimeto.Vce.Geometry.Point3D(pos2.X, pos2.Y, pos2.Z);
			target = new global::Brimeto.Vce.Geometry.Point3D(target2.X, target2.Y, target2.Z);
			dir = new global::Brimeto.Vce.Geometry.Vector3D(dir2.X, dir2.Y, dir2.Z);
			return true;
		}
		pos = global::Brimeto.Vce.Geometry.Point3D.Undefined;
		target = global::Brimeto.Vce.Geometry.Point3D.Undefined;
		dir = global::Brimeto.Vce.Geometry.Vector3D.Invalid;
		return false;
	}

	/// <summary>
	/// Copies X, Y and Z of each argument into the API structs; the result code of the call is not
	/// checked.
	/// </summary>
	public void SetOrientation(global::Brimeto.Vce.Geometry.Point3D pos, global::Brimeto.Vce.Geometry.Point3D target, global::Brimeto.Vce.Geometry.Vector3D dir)
	{
		SkpPoint3D pos2 = default(SkpPoint3D);
		SkpPoint3D target2 = default(SkpPoint3D);
		SkpVector3D dir2 = default(SkpVector3D);
		pos2.X = pos.X;
		pos2.Y = pos.Y;
		pos2.Z = pos.Z;
		target2.X = target.X;
		target2.Y = target.Y;
		target2.Z = target.Z;
		dir2.X = dir.X;
		dir2.Y = dir.Y;
		dir2.Z = dir.Z;
		CameraAPI.SetOrientation(m_Handle, ref pos2, ref target2, ref dir2);
	}

	public override void Dispose()
	{
		m_Handle = IntPtr.Zero;
	}
}
