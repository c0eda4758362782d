/*
 * Wraps a component instance handle, created from a ComponentDefinition or adopted, and exposes
 * its definition, layer, visibility, name and placement transform. Layer and hidden state are
 * reached by first converting the instance handle to a drawing element. The transform is copied
 * between the Geometry Matrix4D and the API's 16-value SkpMatrix.
 */
using System;

namespace Brimeto.Vce.Data.Skp.SkpLib;

internal class ComponentInstance : SKPEntity
{
	public ComponentDefinition Component
	{
		get
		{
			IntPtr handle = IntPtr.Zero;
			ComponentInstanceAPI.GetDefinition(m_Handle, out handle);
			return new ComponentDefinition(handle);
		}
	}

	public override Layer Layer
	{
		get
		{
			IntPtr handle = IntPtr.Zero;
			// Returns null when the layer cannot be read; the setter ignores a null layer.
			if (DrawingElementAPI.GetLayer(ComponentInstanceAPI.ToDrawingElement(m_Handle), out handle) == SkpResult.SU_ERROR_NONE)
			{
				return new Layer(handle);
			}
			return null;
		}
		set
		{
			if (value != null)
			{
				DrawingElementAPI.SetLayer(ComponentInstanceAPI.ToDrawingElement(m_Handle), value.Handle);
			}
		}
	}

	public override bool HiddenFlag
	{
		get
		{
			DrawingElementAPI.GetHidden(ComponentInstanceAPI.ToDrawingElement(m_Handle), out var hidden);
			return hidden;
		}
		set
		{
			DrawingElementAPI.SetHidden(ComponentInstanceAPI.ToDrawingElement(m_Handle), value);
		}
	}

	public string Name
	{
		get
		{
			IntPtr value = IntPtr.Zero;
			if (UtilAPI.CreateString(out value) == SkpResult.SU_ERROR_NONE)
			{
				try
				{
					if (ComponentInstanceAPI.GetName(m_Handle, ref value) == SkpResult.SU_ERROR_NONE)
					{
						return GetString(value);
					}
				}
				finally
				{
					UtilAPI.ReleaseString(ref value);
				}
			}
			return string.Empty;
		}
		set
		{
			if (!string.IsNullOrEmpty(value))
			{
				ComponentInstanceAPI.SetName(m_Handle, value);
			}
		}
	}

	internal ComponentInstance(IntPtr handle)
	{
		m_Handle = handle;
	}

	public ComponentInstance(ComponentDefinition cd)
	{
		ComponentDefinitionAPI.CreateInstance(cd.Handle, out m_Handle);
	}

	/// <summary>
	/// Element [i, j] lands at index i * 4 + j, so row 1, column 2 goes to index 6; the 16 values
	/// are then handed to SetTransform.
	/// </summary>
	public void TransformBy(global::Brimeto.Vce.Geometry.Matrix4D t)
	{
		SkpMatrix xform = new SkpMatrix(16);
		for (int i = 0; i < 4; i++)
		{
			for (int j = 0; j < 4; j++)
			{
				xform.values[i * 4 + j] = t[i, j];
			}
		}
		ComponentInstanceAPI.SetTransform(m_Handle, ref xform);
	}

	public global::Brimeto.Vce.Geometry.Matrix4D GetTransform()
	{
		SkpMatrix transform = new SkpMatrix(16);
		if (ComponentInstanceAPI.GetTransform(m_Handle, ref transform) == SkpResult.SU_ERROR_NONE)
		{
			global::Brimeto.Vce.Geometry.Matrix4D result = new global::Brimeto.Vce.Geometry.Matrix4D();
			for (int i = 0; i < 4; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					result[i, j] = transform.values[i * 4 + j];
				}
			}
			return result;
		}
		// When the transform cannot be read, a Matrix4D built with (1.0, 1.0, 1.0) is returned
		// instead.
		return new global::Brimeto.Vce.Geometry.Matrix4D(1.0, 1.0, 1.0);
	}

	public override void Dispose()
	{
		m_Handle = IntPtr.Zero;
	}
}
